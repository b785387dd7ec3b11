/*
 * Maintains project records: paged searches by name and progress, a variant limited to approved
 * projects, closing a project by changing its progress, creation, full updates and deletion. New
 * keys are the current maximum Key plus one. That key is computed and inserted under a lock shared
 * by all instances, so concurrent adds in this process do not take the same key. The
 * comma-separated delete skips any project that still has sub-projects, while the single-key
 * delete removes the row without that check.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Collections;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Status;
using SOLVOTRA.Platform.Data.Users;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class ProjectController : BaseController
    {
        /// <summary>
        /// Static, so one lock covers every ProjectController in the process. It guards only the
        /// steps from reading the maximum key to inserting the row.
        /// </summary>
        private static readonly object addProjectLock = new object();

        private EntityObjectAccessor<ProjProject> projectDal;

        /// <summary>
        /// Created on first access and reused for this controller. SubProjectDal below works the
        /// same way and is used only to check for sub-projects before deleting.
        /// </summary>
        public EntityObjectAccessor<ProjProject> ProjectDal
        {
            get
            {
                if (projectDal == null)
                {
                    projectDal = new EntityObjectAccessor<ProjProject>();
                }
                return projectDal;
            }
        }

        private EntityObjectAccessor<ProjSubProject> subProjectDal;

        public EntityObjectAccessor<ProjSubProject> SubProjectDal
        {
            get
            {
                if (subProjectDal == null)
                {
                    subProjectDal = new EntityObjectAccessor<ProjSubProject>();
                }
                return subProjectDal;
            }
        }

        public IList<ProjProject> GetAllProject()
        {
            return ProjectDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// Only approved rows (IsApproval = 1) are returned. ProgressKey -1 disables the progress
        /// filter, and an empty name matches every non-null Name. Page size is passed to the
        /// accessor before page index.
        /// </summary>
        public EntityPagingData<ProjProject> GetPagingDataOfFinish(int pageIndex, int pageSize, string orderby, string name, int ProgressKey)
        {
            EntityPagingData<ProjProject> dataList = ProjectDal.EntitiesAccessor.QueryPaging
                ("Name like N'%'+@name+N'%' and (ProgressKey=@ProgressKey OR @ProgressKey=-1) and IsApproval = 1 ", pageSize, pageIndex, orderby,
                ProjectDal.Database.CreateParameter("@name", name), ProjectDal.Database.CreateParameter("@ProgressKey", ProgressKey));

            return dataList;
        }

        /// <summary>
        /// Same search as the approved-only variant above, but unapproved projects are included
        /// too.
        /// </summary>
        public EntityPagingData<ProjProject> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int ProgressKey)
        {
            EntityPagingData<ProjProject> dataList = ProjectDal.EntitiesAccessor.QueryPaging
                ("Name like N'%'+@name+N'%' and (ProgressKey=@progressKey OR @progressKey=-1)", pageSize, pageIndex, orderby,
                ProjectDal.Database.CreateParameter("@name", Name), ProjectDal.Database.CreateParameter("@progressKey", ProgressKey));

            return dataList;
        }

        public ProjProject GetProjectByKey(int Key)
        {
            return ProjectDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// Changes only ProgressKey and ClosedDetail on the loaded project; ModifyUser and
        /// ModifyDate keep their loaded values.
        /// </summary>
        public bool FinishProject(int key, int ProgressKey, string ClosedDetail)
        {
            ProjProject project = GetProjectByKey(key);
            project.ProgressKey = ProgressKey;
            project.ClosedDetail = ClosedDetail;
            int result = ProjectDal.EntitiesAccessor.UpdateEntity(project);
            return result > 0;
        }

        public bool AddProject(string Code, string Name, int PlanProjKey, int ManagerKey, int BusiMgrKey, int IsApproval, string StartDate, string StopDate, int ProgressKey, string Description)
        {
            ProjProject project = ProjectDal.EntitiesAccessor.CreateEntity();

            project.Code = Code;
            project.Name = Name;
            project.PlanProjKey = PlanProjKey;
            project.ManagerKey = ManagerKey;
            project.BusiMgrKey = BusiMgrKey;
            project.IsApproval = IsApproval;
            // Dates are parsed with the current culture. An unparseable string throws
            // FormatException, and null yields DateTime.MinValue.
            project.StartDate = Convert.ToDateTime(StartDate);
            project.StopDate = Convert.ToDateTime(StopDate);
            project.ProgressKey = ProgressKey;
            project.Description = Description;
            project.Type = Convert.ToByte(ProjectType.Undefined);
            project.Flag = Convert.ToByte(EntityFlag.Default);
            project.Status = Convert.ToByte(EntityStatus.Normal);
            project.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            project.CreateDate = DateTime.Now;
            project.ModifyDate = DateTime.Now;
            project.Remark = "";

            int result;
            // Without the lock, two adds could both read a maximum of 41 and both insert key 42.
            // The other fields are set outside the lock, so only the key read and the insert are
            // serialized.
            lock (addProjectLock)
            {
                //生成主键
                project.Key = Convert.ToInt32(ProjectDal.GetMaxValue("Key")) + 1;

                result = ProjectDal.EntitiesAccessor.AddEntity(project);
            }

            return result > 0;
        }

        public bool UpdateProject(int Key, string Code, string Name, int PlanProjKey, int ManagerKey, int BusiMgrKey, int IsApproval, string StartDate, string StopDate, int ProgressKey, string Description)
        {
            // Overwrites every editable field and resets Type, Flag and Status to their defaults.
            // CreateUser and CreateDate keep the loaded values.
            ProjProject project = GetProjectByKey(Key);
            project.Code = Code;
            project.Name = Name;
            project.PlanProjKey = PlanProjKey;
            project.ManagerKey = ManagerKey;
            project.BusiMgrKey = BusiMgrKey;
            project.IsApproval = IsApproval;
            project.StartDate = Convert.ToDateTime(StartDate);
            project.StopDate = Convert.ToDateTime(StopDate);
            project.ProgressKey = ProgressKey;
            project.Description = Description;
            project.Type = Convert.ToByte(ProjectType.Undefined);
            project.Flag = Convert.ToByte(EntityFlag.Default);
            project.Status = Convert.ToByte(EntityStatus.Normal);
            project.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            project.ModifyDate = DateTime.Now;

            int result = ProjectDal.EntitiesAccessor.UpdateEntity(project);
            return result > 0;
        }

        public bool DeleteProject(string Keys)
        {
            string[] array = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int Result = 0;
            for (int i = 0; i < array.Length; i++)
            {
                // A project with any sub-project is skipped and not counted, which makes the call
                // return false. For example, "5,6" where project 6 has a sub-project deletes 5 and
                // returns false.
                if (SubProjectDal.EntitiesAccessor.Query("ProjectKey=@projectKey", SubProjectDal.Database.CreateParameter("@projectKey", Convert.ToInt32(array[i]))).Count > 0)
                {
                    continue;
                }
                else
                {
                    bool flag = DeleteProject(Convert.ToInt32(array[i]));

                    if (flag)
                        Result++;
                }
            }

            // An empty key string gives zero entries, so Result and the array length are both 0
            // and the call returns true.
            if (Result == array.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes directly, without the sub-project check made by the comma-separated overload.
        /// </summary>
        public bool DeleteProject(int Key)
        {
            ProjProject project = GetProjectByKey(Key);
            IEntityKey PrimaryKey = project.PrimaryKey;
            int result = ProjectDal.EntitiesAccessor.DeleteEntity(PrimaryKey);
            return result > 0;
        }

        /// <summary>
        /// True only when UserKey equals the current login's user key.
        /// </summary>
        public bool IsManager(int UserKey)
        {
            int currentuserkey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            if (UserKey == currentuserkey)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Key of the first project that Query yields for DBField and Value, or -1 when
        /// it yields none.
        /// </summary>
        public int AjaxValidate(string DBField, string Value)
        {
            IList<ProjProject> projects = ProjectDal.EntitiesAccessor.Query(DBField, Value);
            if (projects.Count > 0)
            {
                return projects[0].Key;
            }

            return -1;
        }

    }
}
