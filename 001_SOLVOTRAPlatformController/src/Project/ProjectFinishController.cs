/*
 * Projects (ProjProject) and their sub-projects (ProjSubProject) are read through two accessors,
 * each created on first use. Sub-projects can be paged by name or by parent project key.
 * GetSubProjectFinishCheck reports whether every sub-project of a project has ProgressKey 2.
 * GetTreeProject loads both lists, filtering sub-projects by name, and joins them in memory into
 * project/sub-project name pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Project
{
    [Serializable]
    public class ProjectFinishController : BaseController
    {
        #region DataAccess
        /// <summary>
        /// 项目信息数据访问接口
        /// </summary>
        private EntityObjectAccessor<ProjProject> _projectDal;

        /// <summary>
        ///  子项目细化信息数据访问接口
        /// </summary>
        private EntityObjectAccessor<ProjSubProject> _projectsubDal;

        /// <summary>
        /// 项目信息数据访问接口
        /// </summary>
        public EntityObjectAccessor<ProjProject> ProjectDal
        {
            get
            {
                // Each accessor is built on first access and then reused by this controller
                // instance.
                if (_projectDal == null)
                {
                    _projectDal = new EntityObjectAccessor<ProjProject>();
                }
                return _projectDal;
            }
        }

        /// <summary>
        /// 子项目细化信息数据访问接口
        /// </summary>
        public EntityObjectAccessor<ProjSubProject> ProjectsubDal
        {
            get
            {
                if (_projectsubDal == null)
                {
                    _projectsubDal = new EntityObjectAccessor<ProjSubProject>();
                }
                return _projectsubDal;
            }
        }
        #endregion

        #region 实体成员方法

        #region 获取项目信息
        /// <summary>
        /// 获取全部项目信息
        /// </summary>
        public IList<ProjProject> GetAllProject()
        {
            // Every project row is returned, with no filter or paging.
            return ProjectDal.EntitiesAccessor.QueryAll();
        }
        #endregion

        #region 获取子项目细化信息

        /// <summary>
        /// 获取子项目信息分页
        /// </summary>
        public EntityPagingData<ProjSubProject> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is passed as a parameter and wrapped in % on both sides, so any sub-project
            // whose Name contains it matches.
            EntityPagingData<ProjSubProject> TempProjectData = ProjectsubDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, new System.Data.Common.DbParameter[] { ProjectsubDal.Database.CreateParameter("@name", name) });
            return TempProjectData;
        }

        /// <summary>
        /// 根据项目的外键获取子项目信息分页
        /// </summary>
        public EntityPagingData<ProjSubProject> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, int key)
        {
            // A key of -1 turns the filter off and pages the sub-projects of every project; any
            // other key keeps only rows whose ProjectKey equals it.
            EntityPagingData<ProjSubProject> TempProjectData = ProjectsubDal.EntitiesAccessor.QueryPaging("ProjectKey = @key OR @key = -1 ", pageSize, pageIndex, orderby, new System.Data.Common.DbParameter[] { ProjectsubDal.Database.CreateParameter("@key", key) });
            return TempProjectData;
        }

        #endregion

        #region 项目完成功能

       /// <summary>
        /// 判断当前项目下的所有子项目是否全部完成
        /// </summary>
        public bool GetSubProjectFinishCheck(int key)
        {
            // The result starts as true, so a project with no sub-projects counts as all finished.
            bool b = true;
            IList<ProjSubProject> ProjectSub = ProjectsubDal.EntitiesAccessor.Query("ProjectKey = @key", new System.Data.Common.DbParameter[] { ProjectDal.Database.CreateParameter("@key", key) });
            foreach (ProjSubProject subprojectProgress in ProjectSub)
            {
                // The first sub-project whose ProgressKey is anything other than 2 makes the
                // result false and ends the loop.
                if (subprojectProgress.ProgressKey != 2)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        ///  获得节点数据
        /// </summary>
        public IList<Object> GetTreeProject(int pageIndex, int pageSize, string orderby, string name)
        {
            IList<ProjProject> TempProj = ProjectDal.EntitiesAccessor.Query("");
            IList<ProjSubProject> TempSubProj = ProjectsubDal.EntitiesAccessor.Query("Name like N'%'+@name+N'%'", new System.Data.Common.DbParameter[] { ProjectDal.Database.CreateParameter("@name", name) });
            // The group join followed by "from" over the groups works as an inner join. A project
            // with no matching sub-project produces no rows, and a project with three matches
            // produces three rows.
            var result = from proj in TempProj
                         join projsub in TempSubProj
                             on proj.Key equals projsub.ProjectKey into projtotlelist
                         from projtotle in projtotlelist
                         select new
                         {
                             Name = proj.Name,
                             SubName = projtotle.Name
                         };
            // ToArray materialises anonymous objects holding Name and SubName, which callers
            // receive only as Object.
            return result.ToArray();
        }
        #endregion

        #endregion
    }
}
