/*
 * Manages information-system records and their evaluation records through two lazily created
 * entity accessors. New rows take one more than the table's current largest Key as their Key. Add
 * and update stamp the current login user and the current time onto each row. Deleting an
 * information system also removes its evaluation records, and the comma-separated batch deletes
 * run the single-key deletes one by one. Paged queries build parameterised filters in which -1
 * turns off the type or system filter, and the Ajax checks look up an existing row holding a given
 * field value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Utility;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Controller.Business
{
    /// <summary>
    /// Depends on the inherited BaseController context and on PlatformContext.Current for the
    /// logged-in user key that the add and update methods write into each row.
    /// </summary>
    public class InfoSystemController:BaseController
    {

        #region Properties
        
        private EntityObjectAccessor<BusiInfoSystem> infoSystemDal;
        /// <summary>
        ///获取信息系统数据表访问接口
        /// </summary>
        public EntityObjectAccessor<BusiInfoSystem> InfoSystemDal
        {
            // The accessor is created on first read and reused for the life of this controller
            // instance; the evaluation-record accessor below follows the same rule.
            get {
                if (infoSystemDal == null)
                {
                    infoSystemDal = new EntityObjectAccessor<BusiInfoSystem>();
                }
                return infoSystemDal; 
            }
        }

         private EntityObjectAccessor<BusiInfoSystemEvaluateRecord> infoSystemEvaluateRecordDal;
        /// <summary>
        ///获取信息系统测评记录数据表访问接口
        /// </summary>
        public EntityObjectAccessor<BusiInfoSystemEvaluateRecord> InfoSystemEvaluateRecordDal
        {
            get
            {
                if (infoSystemEvaluateRecordDal == null)
                {
                    infoSystemEvaluateRecordDal = new EntityObjectAccessor<BusiInfoSystemEvaluateRecord>();
                }
                return infoSystemEvaluateRecordDal;
            }
        }

        /// <summary>
        /// 根据指定信息系统关键字获取信息系统信息
        /// </summary>
        /// <param name="Key">信息系统关键字</param>
        /// <returns></returns>
        public BusiInfoSystem GetInfoSystemByKey(int Key)
        {
            return this.InfoSystemDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 获取信息系统分页数据
        /// </summary>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="name">信息系统名称</param>
        /// <returns></returns>
        public EntityPagingData<BusiInfoSystem> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The filter is a substring match built with LIKE around the bound @name parameter, so
            // an empty name matches every row whose Name is not NULL.
            EntityPagingData<BusiInfoSystem> page = this.InfoSystemDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ",
                                        pageSize, pageIndex, orderby, InfoSystemDal.Database.CreateParameter("@name", name));
            return page;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="key">customerKey</param>
        /// <returns>分页数据</returns>
        public EntityPagingData<BusiInfoSystem> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, string key)
        {
            // The customer key is bound as a string parameter and compared for equality against
            // CustomerKey.
            EntityPagingData<BusiInfoSystem> page = this.InfoSystemDal.EntitiesAccessor.QueryPaging("CustomerKey = @key",
                                        pageSize, pageIndex, orderby, InfoSystemDal.Database.CreateParameter("@key", key));
            return page;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="Name">信息系统名称</param>
        /// <param name="InfoSystemType">信息系统类型，-1为全部</param>
        /// <returns>分页数据</returns>
        public EntityPagingData<BusiInfoSystem> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int InfoSystemType)
        {
            // Passing -1 for InfoSystemType makes the OR branch true for every row, so only the
            // name filter applies. Any other value restricts the page to that exact type.
            EntityPagingData<BusiInfoSystem> page = this.InfoSystemDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' " +"and (InfoSystemType = @infoSystemType OR @infoSystemType = -1 )", pageSize, pageIndex, orderby,
                                        InfoSystemDal.Database.CreateParameter("@name", Name),
                                        InfoSystemDal.Database.CreateParameter("@infoSystemType", InfoSystemType));
            return page;
        }

        /// <summary>
        /// 获取所有信息系统的信息
        /// </summary>
        /// <returns>信息系统实体集合</returns>
        public IList<BusiInfoSystem> GetAllInfoSystem()
        {
            return this.InfoSystemDal.EntitiesAccessor.QueryAll();
        }

        #endregion

        #region 添加信息系统

        public bool AddInfoSystem(string Name, string ShortName, int CustomerKey, int ProtectionLevel, int BusiSafeLevel, int SystemSafeLevel, int InfoSystemType, string Manager, string Description, string Summary)
        {

            // Key is set by hand from the table's largest Key. For example, if the largest Key is
            // 41, the new row gets Key 42 and Code "42".
            BusiInfoSystem entity = this.InfoSystemDal.EntitiesAccessor.CreateEntity();

            entity.Key = Convert.ToInt32(this.InfoSystemDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            entity.Code =  Convert.ToString(entity.Key);
            entity.ShortName = ShortName;
            entity.CustomerKey = CustomerKey;
            // Convert.ToByte throws OverflowException for values below 0 or above 255, so every
            // level and type argument must fit in a byte.
            entity.BusiSafeLevel = Convert.ToByte(BusiSafeLevel);
            entity.SystemSafeLevel = Convert.ToByte(SystemSafeLevel);
            entity.ProtectionLevel = Convert.ToByte(ProtectionLevel);
            entity.InfoSystemType = Convert.ToByte(InfoSystemType);
            entity.Manager = Manager;
            entity.Description = Description;
            entity.Summary = Summary;
            // Remark is always stored empty here, and the update below resets it to empty as well.
            entity.Remark = "";
            // CreateDate and ModifyDate come from two separate DateTime.Now calls, so they can
            // differ by a tick.
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = System.DateTime.Now;
            entity.ModifyDate = System.DateTime.Now;

            // Success means the accessor reported at least one affected row.
            int i = this.InfoSystemDal.EntitiesAccessor.AddEntity(entity);
            return i > 0;
        }
        
        #endregion

        #region   修改信息系统

        public bool UpdateInfoSystem(int Key, string Name, string ShortName, int CustomerKey, int ProtectionLevel, int BusiSafeLevel, int SystemSafeLevel, int InfoSystemType, string Manager, string Description, string Summary)
        {

            // The row is loaded first so that fields not set below, such as CreateUser and
            // CreateDate, keep their stored values when the entity is written back.
            BusiInfoSystem entity = GetInfoSystemByKey(Key);
            entity.Name = Name;
            // Code is rewritten from Key so that it stays equal to the key's decimal string, as
            // set by AddInfoSystem.
            entity.Code = Convert.ToString(Key);
            entity.ShortName = ShortName;
            entity.CustomerKey = CustomerKey;
            entity.BusiSafeLevel = Convert.ToByte(BusiSafeLevel);
            entity.SystemSafeLevel = Convert.ToByte(SystemSafeLevel);
            entity.ProtectionLevel = Convert.ToByte(ProtectionLevel);
            entity.InfoSystemType = Convert.ToByte(InfoSystemType);
            entity.Manager = Manager;
            entity.Description = Description;
            entity.Summary = Summary;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = System.DateTime.Now;
            int i = this.InfoSystemDal.EntitiesAccessor.UpdateEntity(entity);
            return i > 0;
        }

        #endregion

        #region 删除信息系统

        /// <summary>
        /// 批量删除信息系统
        /// </summary>
        /// <param name="Keys">信息系统关键字集合，以','分割</param>
        /// <returns></returns>
        public bool DeleteInfoSystem(string Keys)
        {
            // Empty entries are dropped, so "3,,5," deletes keys 3 and 5. An empty Keys string
            // yields no entries and returns true. A non-numeric entry throws FormatException from
            // Convert.ToInt32 in the loop.
            string[] lstKey = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int delCount = 0;
            // Every key is attempted even after a failure, and the result is true only if every
            // single delete succeeded.
            for (int i = 0; i < lstKey.Length; i++)
            {
                bool b = DeleteInfoSystem(Convert.ToInt32(lstKey[i]));
                if (b)
                    delCount++;
            }
            return delCount == lstKey.Length;
        }

        /// <summary>
        /// 删除信息系统
        /// </summary>
        /// <param name="Key">信息系统关键字</param>
        /// <returns>bool</returns>
        public bool DeleteInfoSystem(int Key)
        {
            BusiInfoSystem entity = GetInfoSystemByKey(Key);
            IEntityKey primaryKey = entity.PrimaryKey;
            // The evaluation records are removed only after the information-system row itself was
            // deleted. If that delete affects no row, the records are left in place and false is
            // returned.
            int i = InfoSystemDal.EntitiesAccessor.DeleteEntity(primaryKey);
            if (i > 0)
            {
               return this.DeleteInfoSystemEvaluateRecords(Key);
            }
            else
            {
                return false;
            }
            
            
        }

        #endregion

        #region   删除信系统测评记录

        /// <summary>
        /// 删除指定信息系统关键字的的信息系统测评记录
        /// </summary>
        /// <param name="InfoSystemKey">信息系统关键字</param>
        /// <returns></returns>
        public bool DeleteInfoSystemEvaluateRecords(int InfoSystemKey)
        {
            // Loads every evaluation record whose InfoSystemKey matches and deletes them one at a
            // time by primary key.
            IList<BusiInfoSystemEvaluateRecord> list = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.Query("InfoSystemKey", InfoSystemKey);
            IEntityKey primaryKey;
            foreach (BusiInfoSystemEvaluateRecord item in list)
            {
                primaryKey = item.PrimaryKey;
                InfoSystemEvaluateRecordDal.EntitiesAccessor.DeleteEntity(primaryKey); 

            }
           
            // Returns true whatever the individual delete counts were, including when no records
            // matched.
            return true;
        }
        #endregion

        #region 添加信息系统测评记录
        /// <summary>
        /// 加载gridview数据
        /// </summary>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="orderby">排序条件</param>
        /// <returns>结果集</returns>
        public EntityPagingData<BusiInfoSystemEvaluateRecord> LoadGridDataOfEvaluateRecord(int pageIndex, int pageSize, string orderby, int InfoSystemKey)
        {
            // Passing -1 for InfoSystemKey returns records for all systems; any other value limits
            // the page to that system's records.
            EntityPagingData<BusiInfoSystemEvaluateRecord> page = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.QueryPaging(
                "InfoSystemKey = @infoSystemKey OR @infoSystemKey = -1 ", pageSize, pageIndex, orderby, InfoSystemEvaluateRecordDal.Database.CreateParameter("@infoSystemKey", InfoSystemKey));
            return page;

        }
        /// <summary>
        /// 根据关键字获取信息系统测评记录
        /// </summary>
        /// <param name="Key">测评记录关键字</param>
        /// <returns></returns>
        public BusiInfoSystemEvaluateRecord GetInfoSystemEvaluateRecordByKey(int Key)
        {
            return this.InfoSystemEvaluateRecordDal.CreateEntity("Key", Key);
        }

        public bool AddInfoSystemEvaluateRecord(int InfoSystemKey, string Code, int EvaluateType, int EvaluateLevel, string EvaluateDate, string EvaluateContent, string Filing, string RectifContent, string Organization)
        {
            BusiInfoSystemEvaluateRecord entity = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.CreateEntity();
            // Uses the same largest-Key-plus-one scheme as AddInfoSystem, but Code here comes from
            // the caller instead of being derived from Key.
            entity.Key =  Convert.ToInt32(InfoSystemEvaluateRecordDal.GetMaxValue("Key")) + 1;
            entity.InfoSystemKey = InfoSystemKey;
            entity.Code = Code;
            entity.EvaluateType = Convert.ToByte(EvaluateType);
            entity.EvaluateLevel = Convert.ToByte(EvaluateLevel);
            // EvaluateDate is parsed with the current culture. A null string gives
            // DateTime.MinValue, and text that cannot be parsed throws FormatException.
            entity.EvaluateDate = Convert.ToDateTime(EvaluateDate);
            entity.EvaluateContent = EvaluateContent;
            entity.Filing = Filing;
            entity.RectifContent = RectifContent;
            entity.Organization = Organization  ;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = System.DateTime.Now;
            entity.ModifyDate = System.DateTime.Now;
            int i = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.AddEntity(entity);
            return i > 0;
        }
        #endregion

        #region 修改信息系统测评记录
        public bool UpdateInfoSystemEvaluateRecord(int Key, int InfoSystemKey, string Code, int EvaluateType, int EvaluateLevel, string EvaluateDate, string EvaluateContent, string Filing, string RectifContent, string Organization)
        {
            // Loads the stored record so that CreateUser and CreateDate survive; every editable
            // field, including InfoSystemKey, is then overwritten from the arguments.
            BusiInfoSystemEvaluateRecord entity = this.GetInfoSystemEvaluateRecordByKey(Key);
            entity.InfoSystemKey = InfoSystemKey;
            entity.Code = Code;
            entity.EvaluateType = Convert.ToByte(EvaluateType);
            entity.EvaluateLevel = Convert.ToByte(EvaluateLevel);
            entity.EvaluateDate = Convert.ToDateTime(EvaluateDate);
            entity.EvaluateContent = EvaluateContent;
            entity.Filing = Filing;
            entity.RectifContent = RectifContent;
            entity.Organization = Organization;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = System.DateTime.Now;
            int i = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.UpdateEntity(entity);
            return i > 0;
        }
        #endregion

        #region 删除信息系统测评记录

        /// <summary>
        /// 批量删除信息系统测评记录
        /// </summary>
        /// <param name="Keys">测评记录关键字集合，以','分割</param>
        /// <returns></returns>
        public bool DeleteInfoSystemEvaluateRecord(string Keys)
        {
            // Same rules as the information-system batch delete: empty entries are skipped, an
            // empty string returns true, and the result is true only when every key was deleted.
            string[] lstKey = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int delCount = 0;
            for (int i = 0; i < lstKey.Length; i++)
            {
                bool b = DeleteInfoSystemEvaluateRecord(Convert.ToInt32(lstKey[i]));
                if (b)
                    delCount++;
            }
            return delCount == lstKey.Length;
        }

        /// <summary>
        /// 删除信息系统测评记录
        /// </summary>
        /// <param name="Key">测评记录关键字</param>
        /// <returns>bool</returns>
        public bool DeleteInfoSystemEvaluateRecord(int Key)
        {
            // Deletes only the one evaluation record, and nothing else is cascaded.
            BusiInfoSystemEvaluateRecord entity = GetInfoSystemEvaluateRecordByKey(Key);
            IEntityKey primaryKey = entity.PrimaryKey;
            int i = InfoSystemEvaluateRecordDal.EntitiesAccessor.DeleteEntity(primaryKey);
            return i > 0;

        }
        #endregion

        #region Ajax参数校验
        /// <summary>
        /// Ajax返回信息系统Key=-1，则可用；返回Key>=0则已经重名了。
        /// </summary>
        /// <param name="DBField">字段名</param>
        /// <param name="Value">字段值</param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to match. The key of the first matching row is returned,
            // and -1 means no row holds that value.
            IList<BusiInfoSystem> list = this.InfoSystemDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0 )
                return list[0].Key;
            else
                return -1;//可用
        }

        /// <summary>
        /// Performs the same lookup as AjaxValidate, but against the evaluation-record table.
        /// </summary>
        public int AjaxEvaluateRecordValidate(string DBField, string Value)
        {
            IList<BusiInfoSystemEvaluateRecord> list = this.InfoSystemEvaluateRecordDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
                return list[0].Key;
            else
                return -1;//可用
        }
        #endregion
    }
}
