/*
 * Provides paged search, lookup by ID, insert, update and delete for logon configuration rows, all
 * through one lazily created entity accessor. Inserts and updates stamp the current user key and
 * the current time. The update and delete paths first load the row by ID and then save or delete
 * that loaded entity.
 */
using System;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.Platform.Controller.Platform
{
    public class LogonConfigController : BaseController
    {
        private EntityObjectAccessor<SysLogonConfig> logonConfiDal;

        public EntityObjectAccessor<SysLogonConfig> LogonConfiDal
        {
            get
            {
                if (this.logonConfiDal == null)
                {
                    this.logonConfiDal = new EntityObjectAccessor<SysLogonConfig>();
                }
                return this.logonConfiDal;
            }
        }


        /// <summary>
        /// 根据条件查询登录配置分页数据
        /// </summary>
        public EntityPagingData<SysLogonConfig> GetPagingData(int pageIndex
            , int pageSize
            , string orderby
            , string name)
        {
            // Filters by a substring match on Name, passing the value as a parameter; the
            // N-prefixed literals keep the pattern Unicode. An empty name turns the pattern into
            // '%%', which matches every non-null name.
            EntityPagingData<SysLogonConfig> pagingdata = this.LogonConfiDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby
                , this.LogonConfiDal.Database.CreateParameter("@name", name));
            return pagingdata;
        }

        public SysLogonConfig GetLogonConfigByID(int ID)
        {
            // Loads one row by its ID column through the accessor's CreateEntity lookup.
            return this.LogonConfiDal.CreateEntity("ID", ID);
        }

        public bool AddLogonConfig(string Code, string Key, string Value, string Name
            , string Description, string Summary)
        {
            SysLogonConfig logonConfig = this.LogonConfiDal.EntitiesAccessor.CreateEntity();

            logonConfig.Code = Code;
            logonConfig.Key = Key;
            logonConfig.Value = Value;
            logonConfig.Name = Name;
            logonConfig.Description = Description;
            logonConfig.Summary = Summary;
            logonConfig.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            logonConfig.CreateDate = DateTime.Now;
            logonConfig.ModifyDate = DateTime.Now;
            logonConfig.Remark = "";
            // Success means the insert reported at least one affected row.
            int result = this.LogonConfiDal.EntitiesAccessor.AddEntity(logonConfig);
            return result > 0;
        }
        public bool UpdateLogonConfig(int ID, string Code, string Key, string Value
            , string Name, string Description, string Summary)
        {
            SysLogonConfig logonConfig = this.GetLogonConfigByID(ID);

            logonConfig.Code = Code;
            logonConfig.Key = Key;
            logonConfig.Value = Value;
            logonConfig.Name = Name;
            logonConfig.Description = Description;
            logonConfig.Summary = Summary;
            // An update records ModifyUser instead of CreateUser and leaves CreateUser and
            // CreateDate as they were loaded.
            logonConfig.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            logonConfig.ModifyDate = DateTime.Now;
            logonConfig.Remark = "";
            int result = this.LogonConfiDal.EntitiesAccessor.UpdateEntity(logonConfig);
            return result > 0;
        }
        public bool DeleteLogonConfig(string IDs)
        {
            // IDs is comma-separated, with empty segments skipped; each ID is deleted on its own,
            // so one failure does not stop the later deletions.
            string[] strs = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            int result = 0;
            for (int i = 0; i < strs.Length; i++)
            {
                bool ret = this.DeleteLogonConfig(Convert.ToInt32(strs[i]));
                if (ret)
                    result++;
            }
            // True only when every listed ID was deleted; an empty string gives zero IDs and
            // returns true.
            return result == strs.Length;
        }
        public bool DeleteLogonConfig(int ID)
        {
            SysLogonConfig entity = this.GetLogonConfigByID(ID);
            IEntityKey entitykey = entity.PrimaryKey;
            int result = this.LogonConfiDal.EntitiesAccessor.DeleteEntity(entitykey);

            return result > 0;
        }
    }
}
