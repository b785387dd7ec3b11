/*
 * Reads, pages, creates, updates and deletes project plan file records through one lazily created
 * entity accessor, stamping the creating or modifying user from the current login. Paging methods
 * hand a SQL filter fragment with bound parameters to QueryPaging, while single-record lookup,
 * update and delete go through CreateEntity on a named column. New records get a key one above the
 * current maximum. The comma-separated delete runs the single-key delete for each key and reports
 * success only when every key was removed.
 */
using System;
using System.Data.Common;

using SOLVOTRA.ORM.Engine.Common;



using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Controller.Business
{
    // ControllerInfo:Controller of BusiProjectPlanFile
	/// <summary>
	/// 项目计划-方案文件
	/// </summary>
    public class ProjectPlanFileController : BaseController
    {
        #region Properties

		/// <summary>
		/// Backing field for ProjectPlanFileDal; it stays null until the property is first read,
		/// and AddProjectPlanFile and UpdateProjectPlanFile rely on that read having happened
		/// before they use the field directly.
		/// </summary>
		private EntityObjectAccessor<BusiProjectPlanFile> projectPlanFileDal;
        public EntityObjectAccessor<BusiProjectPlanFile> ProjectPlanFileDal
        {
            get
            {
				// Created on first use and then reused, so every call on this controller instance
				// shares one accessor.
				if(projectPlanFileDal == null) 
				{
					projectPlanFileDal = new EntityObjectAccessor<BusiProjectPlanFile>();
				}
                return projectPlanFileDal;
            }
        }
        #endregion Properties



        #region ProjectPlanFile

		/// <summary>
        /// 获取方案文件分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public EntityPagingData<BusiProjectPlanFile> GetPagingData(int pageIndex, int pageSize, string orderby, string name,int status)
        {
            // The name filter matches any Name containing the given text, so an empty name matches
            // every row whose Name is not null. Passing status -1 makes the second condition true
            // and lifts the ReviewStatus filter, while status 2 keeps only rows whose ReviewStatus
            // is 2. QueryPaging takes pageSize before pageIndex.
            var pagingData = ProjectPlanFileDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (ReviewStatus = @status OR @status = -1) ",
                                                                                 pageSize, pageIndex, orderby, ProjectPlanFileDal.Database.CreateParameter("@name", name), 
                                                                                 ProjectPlanFileDal.Database.CreateParameter("@status", status));
            return pagingData;
        }

        /// <summary>
        /// 通过客户Key 获取方案文件分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public EntityPagingData<BusiProjectPlanFile> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, string key)
        {
            // Exact match on CustomerKey; AddProjectPlanFile stores CustomerKey 0 and
            // UpdateProjectPlanFile leaves it unchanged.
            var pagingData = ProjectPlanFileDal.EntitiesAccessor.QueryPaging("CustomerKey = @key",
                                                                                 pageSize, pageIndex, orderby, ProjectPlanFileDal.Database.CreateParameter("@key", key));
            return pagingData;
        }
        
        /// <summary>
        /// 通过计划项目Key 获取方案文件分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public EntityPagingData<BusiProjectPlanFile> GetPagingDataByPlanProjectKey(int pageIndex, int pageSize, string orderby, string key)
        {
            // Same paging path as GetPagingDataByKey, filtered on PlanProjectKey instead.
            var pagingData = ProjectPlanFileDal.EntitiesAccessor.QueryPaging("PlanProjectKey = @key",
                                                                                 pageSize, pageIndex, orderby, ProjectPlanFileDal.Database.CreateParameter("@key", key));
            return pagingData;
        }

        
        /// <summary>
        /// 通过Key 查找的信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public BusiProjectPlanFile GetProjectPlanFileByKey(int Key)
        {
            // Loads the single record whose Key column equals the argument; UpdateProjectPlanFile
            // and DeleteProjectPlanFile(int) both start from this lookup.
            return ProjectPlanFileDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 通过UserKey 查找的信息
        /// </summary>
        /// <param name="UserKey"></param>
        /// <returns></returns>
        public BusiProjectPlanFile GetProjectPlanFileByUserKey(int UserKey)
        {
            return ProjectPlanFileDal.CreateEntity("UserKey", UserKey);
        }

        /// <summary>
        /// 添加方案文件的信息
        /// </summary>
        /// <returns></returns>
        public bool AddProjectPlanFile(string Code,string Name, int PlanProjectKey, int EmployeeKey, int ReviewStatus, string Summary, string Remark)
        {
            var entity = ProjectPlanFileDal.EntitiesAccessor.CreateEntity();
            // The new key is one above the largest stored Key, e.g. a stored maximum of 41 gives
            // 42.
            entity.Key = Convert.ToInt32(ProjectPlanFileDal.GetMaxValue("Key")) + 1;
            entity.Code = Code;
            entity.Name = Name;
            // CustomerKey and BiddingKey are not parameters and start at 0; ModifyDate is set to
            // the creation time while ModifyUser is left unset.
            entity.CustomerKey = 0;
            entity.PlanProjectKey = PlanProjectKey;
            entity.BiddingKey = 0;
            entity.EmployeeKey = EmployeeKey;
            entity.ReviewStatus = ReviewStatus;
            entity.Summary = Summary;
            entity.CreateDate = DateTime.Now;
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            entity.Remark = Remark;
            // Uses the backing field rather than the property; it is already non-null because the
            // property was read two steps above.
            int resutl = projectPlanFileDal.EntitiesAccessor.AddEntity(entity);
            // AddEntity returns a count, and any positive value counts as success.
            return (resutl > 0);
        }

        /// <summary>
        /// 修改方案文件的信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool UpdateProjectPlanFile(int Key, string Code, string Name, int PlanProjectKey, int EmployeeKey, int ReviewStatus, string Summary, string Remark)
        {
            // Only the columns below are overwritten; CustomerKey, BiddingKey, CreateDate and
            // CreateUser keep their stored values.
            var entity = GetProjectPlanFileByKey(Key);
            entity.Code = Code;
            entity.Name = Name;
            entity.PlanProjectKey = PlanProjectKey;
            entity.EmployeeKey = EmployeeKey;
            entity.ReviewStatus = ReviewStatus;
            entity.Summary = Summary;
            entity.ModifyDate = DateTime.Now;
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.Remark = Remark;
            // The field is already set here, since GetProjectPlanFileByKey read the property.
            int resutl = projectPlanFileDal.EntitiesAccessor.UpdateEntity(entity);
            return (resutl > 0);
        }
        
        
        /// <summary>
        /// 删除方案文件的信息
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteProjectPlanFile(string Keys)
        {
            // Empty entries are dropped, so "3,,7" yields two keys, and an empty string yields
            // none and returns true.
            string[] keys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                // A non-numeric entry throws from Convert.ToInt32 and ends the loop; keys handled
                // before it stay deleted.
                bool result = DeleteProjectPlanFile(Convert.ToInt32(keys[i]));
                if (result) success++;
            }
            // Partial success reports false, e.g. "3,7" where only 3 is removed counts 1 of 2.
            return success == keys.Length;
        }

        /// <summary>
        /// 删除方案文件的信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteProjectPlanFile(int Key)
        {
            var entity = GetProjectPlanFileByKey(Key);
            var primaryKey = entity.PrimaryKey;
            // The delete is issued with the loaded entity's primary key object rather than the raw
            // Key value.
            int result = ProjectPlanFileDal.EntitiesAccessor.DeleteEntity(primaryKey);
            return (result > 0);
        }

        
        /// <summary>
        /// 验证是否可用
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // Looks up rows whose DBField column equals Value and returns the first match's Key,
            // or -1 when none match, so any other result means the value already exists.
            var details = ProjectPlanFileDal.EntitiesAccessor.Query(DBField, Value);
            if (details.Count > 0)
            {
                return details[0].Key;
            }
            return -1;
        }
        
        #endregion ProjectPlanFile
    }
}
