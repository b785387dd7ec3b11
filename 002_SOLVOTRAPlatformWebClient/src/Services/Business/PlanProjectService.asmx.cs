/*
 * Exposes plan project operations to browser script and SOAP callers: listing, lookup by key, two
 * kinds of paged grid loads, add, update, delete and an input check. Every method passes its
 * arguments unchanged to BusinessControllerContext.Current.PlanProjectController and keeps no
 * state of its own. Reads come back as text produced by ToJson, while add, update, delete and
 * validation return the controller's bool or int directly. Methods marked EnableSession run with
 * session state available during the controller call.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

using System.Net;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// PlanProject 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class PlanProjectService : System.Web.Services.WebService
    {

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllPlanProject()
        {

            // The result is already JSON text, so under the Json response format the client
            // receives it as a string value and has to parse it a second time.
            return BusinessControllerContext.Current.PlanProjectController.GetAllPlanProject().ToJson();
        }



        [WebMethod]
        public string GetPlanProjectByKey(int Key)
        {
            // Unlike GetAllPlanProject this has no ScriptMethod attribute, so script callers reach
            // it with the default POST request.
            return SOLVOTRA.Platform.Controller.BusinessControllerContext.Current.PlanProjectController.GetPlanProjectByKey(Key).ToJson();
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfProjectManage(int pageIndex, int pageSize, string orderby, string Name, int Type, int CustKey)
        {
            // Uses the GetPagingData overload that also takes Type and CustKey; LoadGridData below
            // calls the one that filters by name only.
            return SOLVOTRA.Platform.Controller.BusinessControllerContext.Current.PlanProjectController.GetPagingData(pageIndex, pageSize, orderby, Name, Type, CustKey).ToJson();
        }
        /// <summary>
        /// 根据pageIndex 、 pageSize、orderby获取页对象
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            return BusinessControllerContext.Current.PlanProjectController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson();
        }
        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="CustomerKey">客户外键</param>
        /// <param name="EmployeeKey">员工外键</param>
        /// <param name="Manager">管理者</param>
        /// <param name="ProjectType">项目类型</param>
        /// <param name="Summary">概要</param>
        [WebMethod(EnableSession = true)]
        public bool AddPlanProject(string Name, string ShortName, int CustomerKey, int EmployeeKey, string Manager, int ProjectType, string Summary)
        {
            // The controller's result is returned as a plain bool, not JSON text, so callers test
            // success directly.
            var flag = BusinessControllerContext.Current.PlanProjectController.AddPlanProject(Name, ShortName, CustomerKey, EmployeeKey, Manager, ProjectType, Summary);
            return flag;
        }

        /// <summary>
        /// 更新项目
        /// </summary>
        /// <param name="Key">项目Key</param>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="CustomerKey">客户外键</param>
        /// <param name="EmployeeKey">员工外键</param>
        /// <param name="Manager">管理者</param>
        /// <param name="ProjectType">项目类型</param>
        /// <param name="Summary">概要</param>
        [WebMethod(EnableSession = true)]
        public bool UpdatePlanProject(int Key, string Name, string ShortName, int CustomerKey, int EmployeeKey, string Manager, int ProjectType, string Summary)
        {
            var flag = BusinessControllerContext.Current.PlanProjectController.UpdatePlanProject(Key, Name, ShortName, CustomerKey, EmployeeKey, Manager, ProjectType, Summary);
            return flag;
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeletePlanProject(string Keys)
        {
            // Keys arrives as a single string and is handed over unparsed; any splitting into
            // separate keys happens in the controller.
            return BusinessControllerContext.Current.PlanProjectController.DeletePlanProject(Keys);
        }

        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            // Both the column name and the value go to AjaxValidate unchanged, and its int result
            // is returned as is.
            return BusinessControllerContext.Current.PlanProjectController.AjaxValidate(DBField, Value);
        }
    }
}
