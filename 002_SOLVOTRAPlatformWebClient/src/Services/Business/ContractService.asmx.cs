/*
 * Script-callable web service that forwards each contract call to ContractController on
 * BusinessControllerContext.Current and passes the result back, mostly as JSON text from ToJson.
 * It keeps no state of its own. Reads take a key or paging, sort and filter arguments. Writes and
 * the field check run with session state enabled and return the controller's bool or int
 * unchanged.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;


namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class ContractService : System.Web.Services.WebService
    {
        /// <summary>
        /// Serializes whatever single contract the controller returns for Key.
        /// </summary>
        [WebMethod]
        public string GetContractByKey(int Key)
        {
            return BusinessControllerContext.Current.ContractController.GetContractByKey(Key).ToJson();
        }

        /// <summary>
        /// 读取合同数据（+分页、排序和筛选）[项目合同管理页面专用]
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataOfContractManageByKey(int pageIndex, int pageSize, string orderby, string Key)
        {
            // Key arrives here as a string, not an int as in GetContractByKey, and goes to
            // GetPagingDataByKey as is. ToJson<BusiContract> serializes the page result as
            // contract rows.
            return BusinessControllerContext.Current.ContractController.GetPagingDataByKey(pageIndex, pageSize, orderby, Key).ToJson<BusiContract>();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataOfContractManage(int pageIndex, int pageSize, string orderby, string Name, int Type, int CustKey)
        {
            return BusinessControllerContext.Current.ContractController.GetPagingData(pageIndex, pageSize, orderby, Name, Type,CustKey).ToJson<BusiContract>();
        }

        #region 表数据维护

        /// <summary>
        /// Dates and money amounts travel as strings and are passed through untouched, so any
        /// parsing or checking is left to the controller. EnableSession makes the caller's session
        /// available during the call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddContract(string Code, string Name, int BiddingKey, int EmployeeKey, string IntoFileCode, string IntoFileDate, int ContractType, string ContractSum, int WritersKey, int SignKey, string SignDate, string SignTotal, int TransferKey, int ReceiveKey, int AuditKey, string StartDate, string OffDate, int IsValid, int IsArchive, string Summary, string Remark)
        {
            return BusinessControllerContext.Current.ContractController.AddContract(Code, Name, BiddingKey, EmployeeKey, IntoFileCode, IntoFileDate, ContractType, ContractSum, WritersKey, SignKey, SignDate, SignTotal, TransferKey, ReceiveKey, AuditKey, StartDate, OffDate, IsValid, IsArchive, Summary, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateContract(int Key, string Code, string Name, int BiddingKey, int EmployeeKey, string IntoFileCode, string IntoFileDate, int ContractType, string ContractSum, int WritersKey, int SignKey, string SignDate, string SignTotal, int TransferKey, int ReceiveKey, int AuditKey, string StartDate, string OffDate, int IsValid, int IsArchive, string Summary, string Remark)
        {
            return BusinessControllerContext.Current.ContractController.UpdateContract(Key, Code, Name, BiddingKey, EmployeeKey, IntoFileCode, IntoFileDate, ContractType, ContractSum, WritersKey, SignKey, SignDate, SignTotal, TransferKey, ReceiveKey, AuditKey, StartDate, OffDate, IsValid, IsArchive, Summary, Remark);
        }

        /// <summary>
        /// Keys is one string that may name several contracts; ContractController.DeleteContract
        /// decides how it is split.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteContract(string Keys)
        {
            return BusinessControllerContext.Current.ContractController.DeleteContract(Keys);
        }

        #endregion

        /// <summary>
        /// Returns AjaxValidate's integer as is, leaving its meaning to the script caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            return BusinessControllerContext.Current.ContractController.AjaxValidate(DBField, Value);
        }
    }
}
