/*
 * Manages plan project records: paged and filtered searches, creation with the next key after the
 * current maximum, full-field updates, and deletion that also removes related plan files, tender
 * records and business follow-ups. Each table is reached through an accessor property that creates
 * its accessor on first use. The cascade relies on three helper controllers, each deleting one
 * related row by key. The comma-separated delete sends every key through the single-key delete.
 * That delete returns false without deleting anything for a plan that a project still references.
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

namespace SOLVOTRA.Platform.Controller.Business
{
    public class PlanProjectController : BaseController
    {
        /// <summary>
        /// Helper controllers used only by the single-key delete to remove rows that point at a
        /// deleted plan; they are created with this controller and kept for its lifetime.
        /// </summary>
        private ProjectPlanFileController projectplanfilecontrol = new ProjectPlanFileController();
        private TenderInfoController tenderinfocontrol = new TenderInfoController();
        private BusinessFollowController businessfollowcontrol = new BusinessFollowController();

        private EntityObjectAccessor<BusiPlanProject> planProjectDal;//计划项目表

        /// <summary>
        /// Each accessor property creates its accessor on first access and then returns the same
        /// one for the life of this controller. Parameters are therefore built from the Database of
        /// the same accessor that runs the query.
        /// </summary>
        public EntityObjectAccessor<BusiPlanProject> PlanProjectDal
        {
            get
            {
                if (planProjectDal == null)
                {
                    planProjectDal = new EntityObjectAccessor<BusiPlanProject>();
                }
                return planProjectDal;
            }
        }

        private EntityObjectAccessor<BusiProjectPlanFile> projectPlanFileDal;//计划项目文件表

        public EntityObjectAccessor<BusiProjectPlanFile> ProjectPlanFileDal
        {
            get
            {
                if (projectPlanFileDal == null)
                {
                    projectPlanFileDal = new EntityObjectAccessor<BusiProjectPlanFile>();
                }
                return projectPlanFileDal;
            }
        }

        private EntityObjectAccessor<BusiTenderInfo> tenderInfoDal;//招标信息表

        public EntityObjectAccessor<BusiTenderInfo> TenderInfoDal
        {
            get
            {
                if (tenderInfoDal == null)
                {
                    tenderInfoDal = new EntityObjectAccessor<BusiTenderInfo>();
                }
                return tenderInfoDal;
            }
        }

        private EntityObjectAccessor<BusiBusinessFollow> businessFollowDal;//项目商机跟踪表

        public EntityObjectAccessor<BusiBusinessFollow> BusinessFollowDal
        {
            get
            {
                if (businessFollowDal == null)
                {
                    businessFollowDal = new EntityObjectAccessor<BusiBusinessFollow>();
                }
                return businessFollowDal;
            }
        }

        private EntityObjectAccessor<ProjProject> projProjectDal;//项目表

        public EntityObjectAccessor<ProjProject> ProjProjectDal
        {
            get
            {
                if (projProjectDal == null)
                {
                    projProjectDal = new EntityObjectAccessor<ProjProject>();
                }
                return projProjectDal;
            }
        }

        //获取所有的计划
        public IList<BusiPlanProject> GetAllPlanProject()
        {
            return PlanProjectDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// Name is matched as a substring because the parameter sits between two % wildcards, so an
        /// empty name gives '%%' and matches every non-null Name. The accessor takes page size
        /// before page index, the reverse of this method's order.
        /// </summary>
        public EntityPagingData<BusiPlanProject> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            EntityPagingData<BusiPlanProject> dataList = PlanProjectDal.EntitiesAccessor.QueryPaging
                ("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby,
                PlanProjectDal.Database.CreateParameter("@name", name));

            return dataList;
        }

        public EntityPagingData<BusiPlanProject> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int Type, int CustKey)
        {
            EntityPagingData<BusiPlanProject> dataList = PlanProjectDal.EntitiesAccessor.QueryPaging
                ("Name like N'%'+@name+N'%' and (ProjectType = @projectType OR @projectType = -1 ) and (CustomerKey=@customerKey OR @customerKey=-1)", pageSize, pageIndex, orderby,
                PlanProjectDal.Database.CreateParameter("@name", Name), PlanProjectDal.Database.CreateParameter("@projectType", Type), PlanProjectDal.Database.CreateParameter("@customerKey", CustKey));

            return dataList;
        }

        /// <summary>
        /// Loads the plan whose Key column equals the given value; update and delete both start
        /// from this lookup.
        /// </summary>
        public BusiPlanProject GetPlanProjectByKey(int Key)
        {
            return PlanProjectDal.CreateEntity("Key", Key);
        }

        public bool AddPlanProject(string Name, string ShortName, int CustomerKey, int EmployeeKey, string Manager, int ProjectType, string Summary)
        {
            // The key is the current largest Key plus one, and Code is that same number as text.
            // For example, a maximum of 41 gives Key 42 and Code "42".
            BusiPlanProject planproject = PlanProjectDal.EntitiesAccessor.CreateEntity();

            //生成主键
            planproject.Key = Convert.ToInt32(PlanProjectDal.GetMaxValue("Key")) + 1;

            planproject.Code = Convert.ToString(planproject.Key);
            planproject.Name = Name;
            planproject.ShortName = ShortName;
            planproject.CustomerKey = CustomerKey;
            planproject.EmployeeKey = EmployeeKey;
            planproject.Manager = Manager;
            // Convert.ToByte throws OverflowException for a ProjectType outside 0 to 255, before
            // anything is written.
            planproject.ProjectType = Convert.ToByte(ProjectType);
            planproject.Summary = Summary;

            // New plans always start with Type 0, the default flag and normal status. The creating
            // user comes from the current login.
            planproject.Type = Convert.ToByte(0);
            planproject.Flag = Convert.ToByte(EntityFlag.Default);
            planproject.Status = Convert.ToByte(EntityStatus.Normal);
            planproject.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            planproject.CreateDate = DateTime.Now;
            planproject.ModifyDate = DateTime.Now;

            // True when the insert reports at least one affected row.
            int result = PlanProjectDal.EntitiesAccessor.AddEntity(planproject);

            return result > 0;
        }

        public bool UpdatePlanProject(int Key, string Name, string ShortName, int CustomerKey, int EmployeeKey, string Manager, int ProjectType, string Summary)
        {
            // Every editable field is overwritten, so callers must pass the full set. Code is
            // rebuilt from Key, and Type, Flag and Status are reset to their defaults, while
            // CreateUser and CreateDate keep the loaded values.
            BusiPlanProject planproject = GetPlanProjectByKey(Key);
            planproject.Code = Convert.ToString(Key);
            planproject.Name = Name;
            planproject.ShortName = ShortName;
            planproject.CustomerKey = CustomerKey;
            planproject.EmployeeKey = EmployeeKey;
            planproject.Manager = Manager;
            planproject.ProjectType = Convert.ToByte(ProjectType);
            planproject.Status = Convert.ToByte(EntityStatus.Normal);
            planproject.Summary = Summary;
            planproject.Type = Convert.ToByte(0);
            planproject.Flag = Convert.ToByte(EntityFlag.Default);
            planproject.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            planproject.ModifyDate = DateTime.Now;

            int result = PlanProjectDal.EntitiesAccessor.UpdateEntity(planproject);
            return result > 0;
        }

        public bool DeletePlanProject(string Keys)
        {
            // Empty entries are dropped, so "3,,7," yields two keys. An entry that is not an
            // integer makes Convert.ToInt32 throw FormatException.
            string[] array = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int Result = 0;

            // Keys are deleted one at a time and nothing is undone, so plans deleted before a
            // failing key stay deleted.
            for (int i = 0; i < array.Length; i++)
            {
                bool flag = DeletePlanProject(Convert.ToInt32(array[i]));
                if (flag)
                    Result++;
            }

            // True only if every key was deleted. An empty or all-comma string gives zero keys and
            // so returns true.
            if (Result == array.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool DeletePlanProject(int Key)
        {
            BusiPlanProject planproject = GetPlanProjectByKey(Key);
            IEntityKey PrimaryKey = planproject.PrimaryKey;

            // A plan referenced by any project through PlanProjKey is left untouched, and the call
            // returns false.
            IList<ProjProject> projects = ProjProjectDal.EntitiesAccessor.Query(" PlanProjKey = @planprojectkey", ProjProjectDal.Database.CreateParameter("@planprojectkey", planproject.Key));
            if (projects.Count == 0)
            {
                int result = PlanProjectDal.EntitiesAccessor.DeleteEntity(PrimaryKey);
                // Related rows are removed only after the plan row itself was deleted. Each one is
                // deleted through its own controller, one key at a time.
                if (result > 0)
                {
                    IList<BusiProjectPlanFile> projectfiles = ProjectPlanFileDal.EntitiesAccessor.Query(" PlanProjectKey = @planprojectkey", ProjectPlanFileDal.Database.CreateParameter("@planprojectkey", planproject.Key));
                    for (int i = 0; i < projectfiles.Count; i++)
                    {
                        projectplanfilecontrol.DeleteProjectPlanFile(projectfiles[i].Key);
                    }

                    IList<BusiTenderInfo> tenderfiles = TenderInfoDal.EntitiesAccessor.Query(" PlanProjectKey = @planprojectkey", TenderInfoDal.Database.CreateParameter("@planprojectkey", planproject.Key));
                    for (int i = 0; i < tenderfiles.Count; i++)
                    {
                        tenderinfocontrol.DeleteTenderInfo(tenderfiles[i].Key);
                    }

                    // Business follow-ups are matched to the plan through their ProjectKey column,
                    // not a PlanProjectKey column.
                    IList<BusiBusinessFollow> businessfollows = BusinessFollowDal.EntitiesAccessor.Query(" ProjectKey = @planprojectkey", BusinessFollowDal.Database.CreateParameter("@planprojectkey", planproject.Key));
                    for (int i = 0; i < businessfollows.Count; i++)
                    {
                        businessfollowcontrol.DeleteBusinessFollow(businessfollows[i].Key);
                    }
                }

                // The result reflects only the plan row delete; the outcome of the related deletes
                // is not checked.
                return result > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Key of the first plan that Query yields for DBField and Value, or -1 when it
        /// yields none. For example, a match on plan 12 returns 12.
        /// </summary>
        public int AjaxValidate(string DBField, string Value)
        {
            IList<BusiPlanProject> planproject = PlanProjectDal.EntitiesAccessor.Query(DBField, Value);
            if (planproject.Count > 0)
            {
                return planproject[0].Key;
            }

            return -1;
        }
    }
}
