/*
 * Wraps one entity accessor for contract rows and exposes paging, lookup, insert, update, delete
 * and single-column lookup on it. Every method reaches the database through ContractDal, which
 * builds the accessor on first use and reuses it for later calls on the same controller.
 * AddContract and UpdateContract take most values as form strings, convert them to dates, bytes
 * and decimals, and stamp the logged-in user and the current time before saving. UpdateContract
 * and the single-key DeleteContract first load the row through GetContractByKey. The
 * comma-separated DeleteContract overload calls the single-key one for each key and reports
 * success only when every call removed a row.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Business
{
    public class ContractController : BaseController
    {
        /// <summary>
        /// Backing field for ContractDal; it stays null until the property is first read.
        /// </summary>
        private EntityObjectAccessor<BusiContract> contractDal;

        /// <summary>
        /// Creates the accessor on the first read and hands back that same instance on every later
        /// read from this controller.
        /// </summary>
        public EntityObjectAccessor<BusiContract> ContractDal
        {
            get
            {
                if (contractDal == null)
                {
                    contractDal = new EntityObjectAccessor<BusiContract>();
                }
                return contractDal;
            }
        }

        #region 方法
        /// <summary>
        /// 根据外键分页显示合同
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public EntityPagingData<BusiContract> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, string key)
        {
            // Filters on PlanProjectKey through a bound parameter, so key is never spliced into
            // the SQL text. orderby is passed through unchanged, and the paging arguments go in as
            // pageSize then pageIndex, the reverse of this method's own parameter order.
            EntityPagingData<BusiContract> contracts = ContractDal.EntitiesAccessor.QueryPaging(
                "PlanProjectKey = @key", pageSize, pageIndex, orderby,
                 ContractDal.Database.CreateParameter("@key", key)
                );
            return contracts;
        }
        
        /// <summary>
        /// 分页显示合同
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Name"></param>
        /// <param name="Type"></param>
        /// <param name="CustKey"></param>
        /// <returns></returns>

        public EntityPagingData<BusiContract> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int Type, int CustKey)
        {
            // Each numeric filter treats -1 as "any": with Type = -1 the clause (ContractType =
            // @contractType OR @contractType = -1) is true for every row. For example, Type 2 with
            // CustKey -1 returns type-2 contracts of every customer. Name is wrapped in % on both
            // sides, so "ab" matches "xaby", and an empty Name matches every non-null name.
            EntityPagingData<BusiContract> contracts = ContractDal.EntitiesAccessor.QueryPaging(
                "Name like N'%'+@name+N'%' and (ContractType = @contractType OR @contractType = -1 ) and (CustomerKey=@customerKey OR @customerKey=-1)", pageSize, pageIndex, orderby,
                 ContractDal.Database.CreateParameter("@name", Name),
                 ContractDal.Database.CreateParameter("@contractType", Type),
                 ContractDal.Database.CreateParameter("@customerKey", CustKey)
                );
            return contracts;
        }

        /// <summary>
        /// 根据合同标识获取合同
        /// </summary>
        /// <param name="Key">合同标识</param>
        /// <returns>合同</returns>
        public BusiContract GetContractByKey(int Key)
        {
            // Matches the Key column through the accessor's CreateEntity. UpdateContract and
            // DeleteContract both use it to fetch the row they change.
            return ContractDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 添加合同
        /// </summary>
        /// <param name="Code">编码</param>
        /// <param name="Name">合同名称</param>
        /// <param name="BiddingKey">中标单标识</param>
        /// <param name="EmployeeKey">工作人员标识</param>
        /// <param name="IntoFileCode">归档编号</param>
        /// <param name="IntoFileDate">归档日期</param>
        /// <param name="ContractType">合同类型</param>
        /// <param name="ContractSum">合同金额</param>
        /// <param name="WritersKey">乙方代表</param>
        /// <param name="SignKey">经办人</param>
        /// <param name="SignDate">签订日期</param>
        /// <param name="SignTotal">签订金额</param>
        /// <param name="TransferKey">交签人</param>
        /// <param name="ReceiveKey">接签人</param>
        /// <param name="AuditKey">审核人</param>
        /// <param name="StartDate">起始日期</param>
        /// <param name="OffDate">终止日期</param>
        /// <param name="IsValid">是否有效</param>
        /// <param name="IsArchive">是否已归档</param>
        /// <param name="Summary">概述</param>
        /// <param name="Remark">备注</param>
        /// <returns></returns>
        public bool AddContract(string Code, string Name,
            int BiddingKey, int EmployeeKey, string IntoFileCode, string IntoFileDate,
            int ContractType, string ContractSum, int WritersKey, int SignKey, string SignDate, string SignTotal, int TransferKey,
            int ReceiveKey, int AuditKey, string StartDate, string OffDate, int IsValid, int IsArchive, string Summary, string Remark)
        {
            // Starts from a blank entity supplied by the accessor, then fills every column before
            // AddEntity writes the row.
            BusiContract contract = ContractDal.EntitiesAccessor.CreateEntity();
            // The new key is the largest stored Key plus one, so a maximum of 41 gives 42.
            contract.Key = Convert.ToInt32(ContractDal.GetMaxValue("Key")) + 1;
            contract.Code = Code;
            contract.Name = Name;
            // CustomerKey and PlanProjectKey are set to 0 because this method takes no values for
            // them. UpdateContract leaves both untouched.
            contract.CustomerKey = 0;
            contract.PlanProjectKey = 0;
            contract.BiddingKey = BiddingKey;
            contract.EmployeeKey = EmployeeKey;
            contract.IntoFileCode = IntoFileCode;
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it can't read. A null string gives DateTime.MinValue; the same applies to the
            // other date fields below.
            contract.IntoFileDate = Convert.ToDateTime(IntoFileDate);
            // Convert.ToByte throws OverflowException for a type outside 0 to 255.
            contract.ContractType = Convert.ToByte(ContractType);
            // The amount is parsed as a decimal and then converted to a whole number, rounding to
            // the nearest value with ties going to even: "1234.5" becomes 1234 and "1235.5"
            // becomes 1236. SignTotal below keeps its fraction.
            contract.ContractSum = Convert.ToInt32(Convert.ToDecimal(ContractSum));
            contract.WritersKey = WritersKey;
            contract.SignKey = SignKey;
            contract.SignDate = Convert.ToDateTime(SignDate);
            contract.SignTotal = Convert.ToDecimal(SignTotal);
            contract.TransferKey = TransferKey;
            contract.ReceiveKey = ReceiveKey;
            contract.AuditKey = AuditKey;
            contract.StartDate = Convert.ToDateTime(StartDate);
            contract.OffDate = Convert.ToDateTime(OffDate);
            // Only exactly 1 maps to true; 0, 2 and -1 all give false. The same rule applies to
            // IsArchive.
            contract.IsValid = IsValid == 1 ? true : false;
            contract.IsArchive = IsArchive == 1 ? true : false;
            contract.Summary = Summary;
            contract.Remark = Remark;
            // Type, Flag and Status are written as 0 here, and UpdateContract writes 0 to them
            // again.
            contract.Type = Convert.ToByte(0);
            contract.Flag = Convert.ToByte(0);
            contract.Status = Convert.ToByte(0);
            // The creator is the key of the user logged in on the current platform context,
            // converted to int.
            contract.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            contract.CreateDate = System.DateTime.Now;
            contract.ModifyDate = System.DateTime.Now;

            // AddEntity returns a count, and any positive count is reported as success.
            int result = ContractDal.EntitiesAccessor.AddEntity(contract);

            return result > 0 ? true : false;
        }

        /// <summary>
        /// 修改合同
        /// </summary>
        /// <param name="Key">合同标识</param>
        /// <param name="Code">编码</param>
        /// <param name="Name">合同名称</param>
        /// <param name="BiddingKey">中标单标识</param>
        /// <param name="EmployeeKey">工作人员标识</param>
        /// <param name="IntoFileCode">归档编号</param>
        /// <param name="IntoFileDate">归档日期</param>
        /// <param name="ContractType">合同类型</param>
        /// <param name="ContractSum">合同金额</param>
        /// <param name="WritersKey">乙方代表</param>
        /// <param name="SignKey">经办人</param>
        /// <param name="SignDate">签订日期</param>
        /// <param name="SignTotal">签订金额</param>
        /// <param name="TransferKey">交签人</param>
        /// <param name="ReceiveKey">接签人</param>
        /// <param name="AuditKey">审核人</param>
        /// <param name="StartDate">起始日期</param>
        /// <param name="OffDate">终止日期</param>
        /// <param name="IsValid">是否有效</param>
        /// <param name="IsArchive">是否已归档</param>
        /// <param name="Summary">概述</param>
        /// <param name="Remark">备注</param>
        /// <returns></returns>
        public bool UpdateContract(int Key, string Code, string Name,
             int BiddingKey, int EmployeeKey, string IntoFileCode, string IntoFileDate,
            int ContractType, string ContractSum, int WritersKey, int SignKey, string SignDate, string SignTotal, int TransferKey,
            int ReceiveKey, int AuditKey, string StartDate, string OffDate, int IsValid, int IsArchive, string Summary, string Remark)
        {
            // Loading the stored row first means the columns this method doesn't set keep their
            // values: CustomerKey, PlanProjectKey, CreateUser and CreateDate.
            BusiContract contract = GetContractByKey(Key);
            contract.Code = Code;
            contract.Name = Name;
            contract.BiddingKey = BiddingKey;
            contract.EmployeeKey = EmployeeKey;
            contract.IntoFileCode = IntoFileCode;
            contract.IntoFileDate = Convert.ToDateTime(IntoFileDate);
            contract.ContractType = Convert.ToByte(ContractType);
            contract.ContractSum = Convert.ToInt32(Convert.ToDecimal(ContractSum));
            contract.WritersKey = WritersKey;
            contract.SignKey = SignKey;
            contract.SignDate = Convert.ToDateTime(SignDate);
            contract.SignTotal = Convert.ToDecimal(SignTotal);
            contract.TransferKey = TransferKey;
            contract.ReceiveKey = ReceiveKey;
            contract.AuditKey = AuditKey;
            contract.StartDate = Convert.ToDateTime(StartDate);
            contract.OffDate = Convert.ToDateTime(OffDate);
            contract.IsValid = IsValid == 1 ? true : false;
            contract.IsArchive =  IsArchive == 1 ? true : false;
            contract.Summary = Summary;
            contract.Remark = Remark;
            // These three columns are reset to 0 on every update, whatever they held before.
            contract.Type = Convert.ToByte(0);
            contract.Flag = Convert.ToByte(0);
            contract.Status = Convert.ToByte(0);
            // Only the modify stamps change; the create stamps stay as they were loaded.
            contract.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            contract.ModifyDate = System.DateTime.Now;
            // Success means UpdateEntity reported at least one affected row.
            int result = ContractDal.EntitiesAccessor.UpdateEntity(contract);
            return result > 0 ? true : false;
        }



        /// <summary>
        /// 删除合同
        /// </summary>
        /// <param name="Keys">合同标识</param>
        public bool DeleteContract(string Keys)
        {
            // Splits on commas and drops empty pieces, so "3,,5," yields two keys. A piece that
            // isn't an integer makes Convert.ToInt32 throw, and any keys before it have already
            // been processed.
            string[] arrKeys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < arrKeys.Length; i++)
            {
                bool flag = DeleteContract(Convert.ToInt32(arrKeys[i]));
                if (flag)
                    result++;
            }
            // Returns true only when every key removed a row. Input with no keys, such as an empty
            // string, compares 0 with 0 and so returns true.
            return result == arrKeys.Length;
        }

        /// <summary>
        /// 删除合同
        /// </summary>
        /// <param name="Key">合同标识</param>
        /// <returns></returns>
        public bool DeleteContract(int Key)
        {
            // The row is loaded to obtain its primary-key object, which is what DeleteEntity
            // takes.
            BusiContract contract = GetContractByKey(Key);
            IEntityKey entityKey = contract.PrimaryKey;
            int result = ContractDal.EntitiesAccessor.DeleteEntity(entityKey);
            return result > 0 ? true : false;
        }

        /// <summary>
        /// Ajax验证
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to match and goes straight to Query, with Value as the
            // value to look for. The first match's Key is returned, or -1 when nothing matches, so
            // a caller can compare the result with the key of the record it is editing.
            IList<BusiContract> contract = ContractDal.EntitiesAccessor.Query(DBField, Value);
            if (contract.Count > 0)
            {
                return contract[0].Key;
            }
            else
                return -1;
        }

        #endregion

    }
}
