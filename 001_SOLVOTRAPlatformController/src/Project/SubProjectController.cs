/*
 * Manages sub-project records and their role and employee assignments through three entity
 * accessors that are created lazily. Reads use paging queries that bind user values as parameters
 * and pass any sort expression through CheckOrderBy first. AjaxValidate checks a column name with
 * IsEntityColumn before it queries by that name. The update, stage, finish and delete methods load
 * the row through GetSubProjectByKey, change it and write it back. The role and employee setters
 * replace a whole set: they delete every existing mapping for the parent key, then insert one row
 * per comma-separated key, numbering each new row as the table's current maximum Key plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class SubProjectController : BaseController
    {
        EntityObjectAccessor<ProjSubProject> subProjectDal;
        /// <summary>
        /// Creates the accessor on first read and returns that same instance afterwards, so every
        /// sub-project method in this controller shares one accessor.
        /// </summary>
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

        EntityObjectAccessor<ProjSubProjectRoleMapping> subProjectRoleMappingDal;
        /// <summary>
        /// Lazily created on first read, like SubProjectDal, and shared by the role getter and
        /// setter.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRoleMapping> SubProjectRoleMappingDal
        {
            get
            {
                if (subProjectRoleMappingDal == null)
                {
                    subProjectRoleMappingDal = new EntityObjectAccessor<ProjSubProjectRoleMapping>();
                }
                return subProjectRoleMappingDal;
            }
        }

        EntityObjectAccessor<ProjSubProjectRoleEmployeeMapping> subProjectRoleEmployeeMappingDal;
        /// <summary>
        /// Lazily created on first read and shared by the employee getter and setter.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectRoleEmployeeMapping> SubProjectRoleEmployeeMappingDal
        {
            get
            {
                if (subProjectRoleEmployeeMappingDal == null)
                {
                    subProjectRoleEmployeeMappingDal = new EntityObjectAccessor<ProjSubProjectRoleEmployeeMapping>();
                }
                return subProjectRoleEmployeeMappingDal;
            }
        }

        /// <summary>
        /// 取得所有子項目
        /// </summary>
        /// <returns></returns>
        public IList<ProjSubProject> GetAllSubProject()
        {
            return SubProjectDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// Pages the sub-projects of one parent project by matching Key against ProjectKey.
        /// QueryPaging takes the page size before the page index, which is the reverse of this
        /// method's parameter order.
        /// </summary>
        public ORM.Engine.Common.EntityPagingData<ProjSubProject> GetPagingDataByKey(int pageIndex, int pageSize, string orderby, int Key)
        {
            ORM.Engine.Common.EntityPagingData<ProjSubProject> pageData = SubProjectDal.EntitiesAccessor.QueryPaging("ProjectKey=@projectKey", pageSize, pageIndex, CheckOrderBy(orderby), 
                SubProjectDal.Database.CreateParameter("@projectKey", Key));
            return pageData;
        }

        /// <summary>
        /// 取得符合條件的分頁資料
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public ORM.Engine.Common.EntityPagingData<ProjSubProject> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is bound as a parameter and wrapped in % in SQL, so an empty name matches
            // every row whose Name is not null.
            ORM.Engine.Common.EntityPagingData<ProjSubProject> pageData = SubProjectDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, CheckOrderBy(orderby), 
                SubProjectDal.Database.CreateParameter("@name", name));
            
            return pageData;
        }
        /// <summary>
        /// Returns true only when every sub-project of the given project has ProgressKey 2. A
        /// project with no sub-projects passes, and the loop stops at the first other value.
        /// </summary>
        public bool GetSubProjectFinishCheck(int key)
        {
            bool Pass = true;
            IList<ProjSubProject> List = SubProjectDal.EntitiesAccessor.Query("ProjectKey = @key", SubProjectDal.Database.CreateParameter("@key", key));
            foreach (ProjSubProject pro in List)
            { 
                if(pro.ProgressKey != 2)
                {
                    Pass = false;
                    break;
                }
            }
            return Pass;
        }
        /// <summary>
        /// Advances the stage by one only when the caller's StageType equals the stored one, so a
        /// repeated call changes nothing and returns false. A StageType of 0 always returns false.
        /// Example: stored 3 and argument 3 give a stored value of 4, and the result is true if the
        /// update touched a row.
        /// </summary>
        public bool ConfirmStageFinish(int Key, int StageType)
        {
            int result = 0;
            ProjSubProject subProject = GetSubProjectByKey(Key);
            if(StageType !=0)
            {
                if (subProject.StageType == StageType)
                {
                    // Convert.ToByte throws OverflowException when StageType + 1 is over 255.
                    subProject.StageType = Convert.ToByte(StageType+1);
                    result = SubProjectDal.EntitiesAccessor.UpdateEntity(subProject);
                }
            }
            return result > 0;
        }
        /// <summary>
        /// Sets only ProgressKey and ClosedDetail; every other field, including the modify user and
        /// date, stays as loaded.
        /// </summary>
        public bool FinishSubProject(int key, int ProgressKey, string ClosedDetail)
        {
            ProjSubProject subProject = GetSubProjectByKey(key);
            subProject.ProgressKey = ProgressKey;
            subProject.ClosedDetail = ClosedDetail;
            int result = SubProjectDal.EntitiesAccessor.UpdateEntity(subProject);
            return result > 0;
        }

        /// <summary>
        /// 取得子項目參與的角色(201311111111)
        /// </summary>
        /// <param name="SubProjectkey"></param>
        /// <returns></returns>
        public string GetSubProjRoles(int SubProjectkey)
        {
            // Joins the RoleKey of each mapping with commas, so keys 3 and 5 give "3,5" and no
            // mappings give an empty string. This is the same format that SetSubProjRoles accepts.
            string result = string.Empty;
            IList<ProjSubProjectRoleMapping> psprms = SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey", SubProjectkey);
            for (int i = 0; i < psprms.Count; i++)
            {
                if (i == 0)
                    result = result + psprms[i].RoleKey;
                else
                    result = result + "," + psprms[i].RoleKey;
            }
            return result;
        }

        /// <summary>
        /// 設定子項目參與的角色(201311111111)
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        public bool SetSubProjRoles(int SubProjectKey, string RoleKeys)
        {
            //取得原始對應資料
            IList<ProjSubProjectRoleMapping> psprms = SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey", SubProjectKey);
            //刪除原始對應資料
            for (int i = 0; i < psprms.Count; i++)
            {
                // Every old mapping is deleted by primary key before any insert. The delete
                // results are not checked, so the return value reflects only the inserts.
                int result = SubProjectRoleMappingDal.EntitiesAccessor.DeleteEntity(psprms[i].PrimaryKey);
            }

            //新增角色資料
            string[] rs = RoleKeys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The split drops empty entries, so "3,,5" inserts two rows, and an empty RoleKeys
            // clears all roles and returns true (0 == 0). A null RoleKeys throws at Split after
            // the old rows are already gone.
            int addTotal = 0;
            for (int i = 0; i < rs.Length; i++)
            {
                ProjSubProjectRoleMapping addPsprm = SubProjectRoleMappingDal.EntitiesAccessor.CreateEntity();
                // The maximum is read again before each insert, so a batch gets consecutive keys;
                // for example, a maximum of 40 gives 41 and then 42.
                addPsprm.Key = Convert.ToInt32(SubProjectRoleMappingDal.GetMaxValue("Key")) + 1;
                // A non-numeric entry throws FormatException here, after the deletes and any
                // earlier inserts have already run.
                addPsprm.RoleKey = Convert.ToInt32(rs[i]);
                addPsprm.SubProjectKey = SubProjectKey;
                addPsprm.Type = Convert.ToByte(0);
                addPsprm.Flag = Convert.ToByte(0);
                addPsprm.Status = Convert.ToByte(0);
                addPsprm.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                addPsprm.CreateDate = DateTime.Now;
                addPsprm.ModifyDate = DateTime.Now;
                addTotal += SubProjectRoleMappingDal.EntitiesAccessor.AddEntity(addPsprm);
            }
            // True when the summed AddEntity results equal the number of keys that were parsed.
            return addTotal == rs.Length;
        }

        /// <summary>
        /// 取得角色參與人
        /// </summary>
        /// <param name="SubProjectRoleMappingkey"></param>
        /// <returns></returns>
        public string GetSubProjRoleEmp(int SubProjectRoleMappingkey)
        {
            string result = string.Empty;
            // Builds the same comma-joined format as GetSubProjRoles, using EmployeeKey values,
            // and returns an empty string when there are no mappings.
            IList<ProjSubProjectRoleEmployeeMapping> psprms = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("SubProjectRoleMappingKey", SubProjectRoleMappingkey);
            for (int i = 0; i < psprms.Count; i++)
            {
                if (i == 0)
                    result = result + psprms[i].EmployeeKey;
                else
                    result = result + "," + psprms[i].EmployeeKey;
            }
            return result;
        }

        /// <summary>
        /// 設定角色參與人
        /// </summary>
        /// <param name="SubProjectRoleMappingkey"></param>
        /// <param name="EmployeeKey"></param>
        /// <returns></returns>
        public bool SetSubProjRoleEmp(int SubProjectRoleMappingkey, string EmployeeKey)
        {
            //取得原始對應資料
            IList<ProjSubProjectRoleEmployeeMapping> psprms = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("SubProjectRoleMappingKey", SubProjectRoleMappingkey);
            //刪除原始對應資料
            for (int i = 0; i < psprms.Count; i++)
            {
                // Uses the same replace-all pattern as SetSubProjRoles: every existing employee
                // mapping for the role mapping is deleted first, then one row is added per key in
                // EmployeeKey.
                int result = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.DeleteEntity(psprms[i].PrimaryKey);
            }

            //新增角色資料
            string[] emp = EmployeeKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int addTotal = 0;
            for (int i = 0; i < emp.Length; i++)
            {
                ProjSubProjectRoleEmployeeMapping addPsprm = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.CreateEntity();
                // Key numbering, the skipping of empty entries and the FormatException on a
                // non-numeric entry all work as in SetSubProjRoles.
                addPsprm.Key = Convert.ToInt32(SubProjectRoleEmployeeMappingDal.GetMaxValue("Key")) + 1;
                addPsprm.SubProjectRoleMappingKey = SubProjectRoleMappingkey;
                addPsprm.EmployeeKey = Convert.ToInt32(emp[i]);
                addPsprm.Type = Convert.ToByte(0);
                addPsprm.Flag = Convert.ToByte(0);
                addPsprm.Status = Convert.ToByte(0);
                addPsprm.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                addPsprm.CreateDate = DateTime.Now;
                addPsprm.ModifyDate = DateTime.Now;
                addTotal += SubProjectRoleEmployeeMappingDal.EntitiesAccessor.AddEntity(addPsprm);
            }
            return addTotal == emp.Length;
        }
        /// <summary>
        /// 取得符合條件的分頁資料
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Name"></param>
        /// <param name="TypeKey"></param>
        /// <param name="ProgressKey"></param>
        /// <param name="StartDate"></param>
        /// <param name="StopDate"></param>
        /// <returns></returns>
        public ORM.Engine.Common.EntityPagingData<ProjSubProject> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int TypeKey, int ProgressKey, string StartDate, string StopDate)
        {
            // Name is a substring match; the value is bound and the % signs are added in SQL. A
            // value of -1 for TypeKey or ProgressKey, or an empty date, turns that filter off.
            ORM.Engine.Common.EntityPagingData<ProjSubProject> pageData = SubProjectDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (TypeKey=@typeKey OR @typeKey=-1) and (ProgressKey=@progressKey OR @progressKey=-1) and (StartDate=@startDate OR @startDate='') and (StopDate=@stopDate OR @stopDate='')", pageSize, pageIndex, CheckOrderBy(orderby),
                SubProjectDal.Database.CreateParameter("@name", Name),
                SubProjectDal.Database.CreateParameter("@typeKey", TypeKey),
                SubProjectDal.Database.CreateParameter("@progressKey", ProgressKey),
                SubProjectDal.Database.CreateParameter("@startDate", string.IsNullOrEmpty(StartDate) ? (object)"" : Convert.ToDateTime(StartDate)),
                SubProjectDal.Database.CreateParameter("@stopDate", string.IsNullOrEmpty(StopDate) ? (object)"" : Convert.ToDateTime(StopDate))
                );
            return pageData;
        }



        /// <summary>
        /// 取得符合條件的分頁資料
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Name"></param>
        /// <param name="StageType"></param>
        /// <param name="ProgressKey"></param>
        /// <param name="ProjectName"></param>
        /// <returns></returns>
        public ORM.Engine.Common.EntityPagingData<ProjSubProject> GetPagingData(int pageIndex, int pageSize, string orderby, string Name, int StageType, int ProgressKey, string ProjectName)
        {
            // A value of -1 turns off the stage or progress filter. The project filter keeps
            // sub-projects whose parent Proj_Project row has a Name containing ProjectName; an
            // empty ProjectName keeps those whose parent name is not null.
            ORM.Engine.Common.EntityPagingData<ProjSubProject> pageData = SubProjectDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (StageType = @stageType OR @stageType = -1 ) and (ProgressKey = @progressKey OR @progressKey = -1 ) "+
                " and (ProjectKey in (select [Key] from [dbo] .[Proj_Project] where Name like N'%'+@projectName+N'%')) ",
                pageSize, pageIndex, CheckOrderBy(orderby),
                SubProjectDal.Database.CreateParameter("@name", Name),
                SubProjectDal.Database.CreateParameter("@stageType", StageType),
                SubProjectDal.Database.CreateParameter("@progressKey", ProgressKey),
                SubProjectDal.Database.CreateParameter("@projectName", ProjectName)
                );
            return pageData;
        }
        /// <summary>
        /// 取得指定ProjSubProject
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjSubProject GetSubProjectByKey(int Key)
        {
            // Loads one row by its Key column; every method that changes or deletes a single
            // sub-project starts here.
            return SubProjectDal.CreateEntity("Key", Key);
        }
        /// <summary>
        /// 新增ProjSubProject
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="ProjectKey"></param>
        /// <param name="TypeKey"></param>
        /// <param name="StartDate"></param>
        /// <param name="StopDate"></param>
        /// <param name="StageType"></param>
        /// <param name="ProgressKey"></param>
        /// <param name="Remark"></param>
        /// <returns></returns>
        public bool AddSubProject(string Code, string Name, int ProjectKey, int TypeKey, string StartDate, string StopDate, int StageType, int ProgressKey, string Remark)
        {
            ProjSubProject subProject = SubProjectDal.EntitiesAccessor.CreateEntity();
            // The new Key is the current maximum plus one, read just before the insert.
            subProject.Key = Convert.ToInt32(SubProjectDal.GetMaxValue("Key")) + 1;
            subProject.Code = Code;
            subProject.Name = Name;
            subProject.ProjectKey = ProjectKey;
            subProject.TypeKey = TypeKey;
            // Convert.ToDateTime returns DateTime.MinValue for a null string and throws
            // FormatException for an empty or unparsable one.
            subProject.StartDate = Convert.ToDateTime(StartDate);
            subProject.StopDate = Convert.ToDateTime(StopDate);
            // Throws OverflowException for values outside 0 to 255.
            subProject.StageType = Convert.ToByte(StageType);
            subProject.ProgressKey = ProgressKey;
            subProject.Remark = Remark;
            subProject.Type = Convert.ToByte(0);
            subProject.Flag = Convert.ToByte(0);
            subProject.Status = Convert.ToByte(0);
            // CreateUser comes from the logged-in user of the current platform context; ModifyUser
            // is left unset on insert.
            subProject.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            subProject.CreateDate = DateTime.Now;
            subProject.ModifyDate = DateTime.Now;

            int result = SubProjectDal.EntitiesAccessor.AddEntity(subProject);
            return result > 0;
        }
        /// <summary>
        /// 更新ProjSubProject
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="ProjectKey"></param>
        /// <param name="TypeKey"></param>
        /// <param name="StartDate"></param>
        /// <param name="StopDate"></param>
        /// <param name="StageType"></param>
        /// <param name="ProgressKey"></param>
        /// <param name="Remark"></param>
        /// <returns></returns>
        public bool UpdateSubProject(int Key, string Code, string Name, int ProjectKey, int TypeKey, string StartDate, string StopDate, int StageType, int ProgressKey, string Remark)
        {
            // Every editable field is overwritten, so callers must pass the current values of
            // fields they do not mean to change. CreateUser and CreateDate keep their loaded
            // values, and ClosedDetail is not touched.
            ProjSubProject subProject = GetSubProjectByKey(Key);
            subProject.Code = Code;
            subProject.Name = Name;
            subProject.ProjectKey = ProjectKey;
            subProject.TypeKey = TypeKey;
            subProject.StartDate = Convert.ToDateTime(StartDate);
            subProject.StopDate = Convert.ToDateTime(StopDate);
            subProject.ProgressKey = ProgressKey;
            subProject.StageType = Convert.ToByte(StageType);
            subProject.Remark = Remark;
            // Type, Flag and Status are reset to 0 on every update, whatever they held before.
            subProject.Type = Convert.ToByte(0);
            subProject.Flag = Convert.ToByte(0);
            subProject.Status = Convert.ToByte(0);
            subProject.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            subProject.ModifyDate = DateTime.Now;

            int result = SubProjectDal.EntitiesAccessor.UpdateEntity(subProject);
            return result > 0;
        }
        /// <summary>
        /// 刪除ProjSubProject
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteSubProject(string Keys)
        {
            // Keys is a comma-separated list of sub-project keys, and empty entries are skipped.
            string[] key = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int total = 0;
            for (int i = 0; i < key.Length; i++)
            {
                // A failed delete does not stop the loop; it only lowers the count. The result is
                // false if any key failed, even though the other keys are still deleted, and an
                // empty list returns true.
                bool result = DeleteSubProject(Convert.ToInt32(key[i]));
                if (result)
                    total++;
            }
            return (total == key.Length);
        }
        /// <summary>
        /// 刪除ProjSubProject
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteSubProject(int Key)
        {
            ProjSubProject subProject = GetSubProjectByKey(Key);
            // Deletes by the primary key of the loaded entity rather than by the raw Key argument.
            ORM.Engine.IEntityKey key = subProject.PrimaryKey;
            int result = SubProjectDal.EntitiesAccessor.DeleteEntity(key);
            return result > 0;
        }
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField is used as the query column name, so it must match a ProjSubProject property
            // before it reaches Query.
            if (!IsEntityColumn(DBField))
                return -1;
            IList<ProjSubProject> sp = SubProjectDal.EntitiesAccessor.Query(DBField, Value);
            if (sp.Count > 0)
            {
                // Returns the Key of the first matching row, or -1 when no row matches.
                return sp[0].Key;
            }
            else return -1;
        }

        private static bool IsEntityColumn(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            // Strips one pair of brackets, so "[Name]" becomes "Name". "[]" is too short to strip
            // and is looked up unchanged, so it fails.
            if (name.Length > 2 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2);
            // Matches public instance properties of ProjSubProject without regard to case, so
            // "name" and "NAME" both pass.
            return typeof(ProjSubProject).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
        }

        private static string CheckOrderBy(string orderby)
        {
            // Null, empty or all-whitespace sort expressions are returned unchanged for
            // QueryPaging to handle.
            if (string.IsNullOrEmpty(orderby) || orderby.Trim().Length == 0)
                return orderby;
            foreach (string part in orderby.Split(','))
            {
                // Each comma-separated part must be one column name, optionally followed by ASC or
                // DESC in any case. For example, "Name desc, Key" passes, while "Name," fails
                // because its empty second part has no tokens.
                string[] tokens = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                bool valid = tokens.Length >= 1 && tokens.Length <= 2 && IsEntityColumn(tokens[0]);
                if (valid && tokens.Length == 2)
                    valid = tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) || tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                // Any invalid part rejects the whole expression with ArgumentException rather than
                // dropping only that part.
                if (!valid)
                    throw new ArgumentException("Invalid sort expression.", "orderby");
            }
            // The checks do not rewrite the string; the original expression, spacing included, is
            // returned.
            return orderby;
        }
    }
}
