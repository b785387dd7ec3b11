/*
 * Reads and writes the links between sub-projects, roles and employees, and the links between
 * roles and powers, and builds a JSON list of menu rows. Entity accessors are created lazily on
 * first use. The read methods fetch rows through them, then join and filter in memory with LINQ,
 * returning anonymous rows as plain objects or a single role. AddRoleEmployeeMapping and
 * DeleteRoleEmployeeMapping each touch two tables: a sub-project/role row, and an employee row
 * that points at it by SubProjectRoleMappingKey. The second write runs only after the first
 * reports success. GetLoreLibsJsonData calls GetLoreLibsJsonData1 for each second-level menu and
 * strips the trailing comma that both leave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System.Data.Common;
using SOLVOTRA.Platform.Controller.Project;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class MappingController : BaseController
    {
        /// <summary>
        /// Each accessor here is created on the first read of its property and then reused for the
        /// life of the controller instance. The backing field stays null until that first read, so
        /// code should go through the property.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRoleMapping> subProjectRoleMappingDal;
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

        private EntityObjectAccessor<ProjSubProjectRoleEmployeeMapping> subProjectRoleEmployeeMappingDal;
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

        private EntityObjectAccessor<ProjRole> projRoleDal;
        public EntityObjectAccessor<ProjRole> ProjRoleDal
        {
            get
            {
                if (projRoleDal == null)
                {
                    projRoleDal = new EntityObjectAccessor<ProjRole>();
                }
                return projRoleDal;
            }
        }

        private EntityObjectAccessor<ProjPower> projPowerDal;
        public EntityObjectAccessor<ProjPower> ProjPowerDal
        {
            get
            {
                if (projPowerDal == null)
                {
                    projPowerDal = new EntityObjectAccessor<ProjPower>();
                }
                return projPowerDal;
            }
        }

        private EntityObjectAccessor<ProjRolePowerMapping> projRolePowerMappingDal;
        public EntityObjectAccessor<ProjRolePowerMapping> ProjRolePowerMappingDal
        {
            get
            {
                if (projRolePowerMappingDal == null)
                {
                    projRolePowerMappingDal = new EntityObjectAccessor<ProjRolePowerMapping>();
                }
                return projRolePowerMappingDal;
            }
        }

        private EntityObjectAccessor<ComUser> comUserDal;
        public EntityObjectAccessor<ComUser> ComUserDal
        {
            get
            {
                if (comUserDal == null)
                {
                    comUserDal = new EntityObjectAccessor<ComUser>();
                }
                return comUserDal;
            }
        }

        private EntityObjectAccessor<ProjSubProjectWorkInstruction> projSubProjectWorkInstructionDal;
        public EntityObjectAccessor<ProjSubProjectWorkInstruction> ProjSubProjectWorkInstructionDal
        {
            get
            {
                if (projSubProjectWorkInstructionDal == null)
                {
                    projSubProjectWorkInstructionDal = new EntityObjectAccessor<ProjSubProjectWorkInstruction>();
                }
                return projSubProjectWorkInstructionDal;
            }
        }

        private EntityObjectAccessor<ProjWorkInstrUnit> projWorkInstrDal;
        public EntityObjectAccessor<ProjWorkInstrUnit> ProjWorkInstrUnitDal
        {
            get
            {
                if (projWorkInstrDal == null)
                {
                    projWorkInstrDal = new EntityObjectAccessor<ProjWorkInstrUnit>();
                }
                return projWorkInstrDal;
            }
        }

        private EntityObjectAccessor<ProjWorkInstrItem> projWorkInstrItemDal;
        public EntityObjectAccessor<ProjWorkInstrItem> ProjWorkInstrItemDal
        {
            get
            {
                if (projWorkInstrItemDal == null)
                {
                    projWorkInstrItemDal = new EntityObjectAccessor<ProjWorkInstrItem>();
                }
                return projWorkInstrItemDal;
            }
        }

        public IList<object> GetSubProjRoleEmpBySubProjKey(int SubProjKey) 
        {
            // Query is called with an empty condition, so the sub-project filter is applied only
            // in the LINQ where clause below, after all three lists have been fetched.
            var listSubProj = SubProjectRoleMappingDal.EntitiesAccessor.Query("");
            var listSubProjEmp = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("");
            var listComUser = ComUserDal.EntitiesAccessor.Query("");

            // The group join followed by 'from emp in SubProjEmp' acts as an inner join. A role
            // mapping with no employee rows, or an employee key with no ComUser, yields no row.
            // Example: mapping 7 on sub-project 3 with employees 10 and 11 gives two rows, both
            // with SpRKey 7.
            var q = from subProj in listSubProj
                    join subProjEmp in listSubProjEmp
                    on subProj.Key equals subProjEmp.SubProjectRoleMappingKey
                    into SubProjEmp
                    from emp in SubProjEmp
                    join user in listComUser
                    on emp.EmployeeKey equals user.Key
                    where subProj.SubProjectKey == SubProjKey
                    select new
                    {
                        // In this overload SpRSPEMKey is the employee mapping's own Key, and UsKey
                        // is the user key matched through EmployeeKey.
                        SpRKey = subProj.Key,
                        SpRSPKey = subProj.SubProjectKey,
                        SpRRKey = subProj.RoleKey,
                        SpRSPEMRoleMappingKey = emp.SubProjectRoleMappingKey,
                        SpRSPEMKey = emp.Key,
                        UsKey = user.Key,
                    };
            return q.ToArray<object>();
        }

        /// <summary>
        /// Employees mapped to the given role on the given sub-project.
        /// </summary>
        public IList<object> GetSubProjRoleEmpBySubProjKey(int RoleKey,int SubProjKey)
        {
            var listSubProj = SubProjectRoleMappingDal.EntitiesAccessor.Query("");
            var listSubProjEmp = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("");

            // A plain inner join filtered on both role and sub-project. Unlike the one-argument
            // overload it does not join ComUser, so employee keys with no user row still appear.
            var q = from subProj in listSubProj
                    join subProjEmp in listSubProjEmp
                    on subProj.Key equals subProjEmp.SubProjectRoleMappingKey
                    where subProj.RoleKey == RoleKey && subProj.SubProjectKey == SubProjKey
                    select new
                    {
                        // Here SpRSPEMKey holds the EmployeeKey, not the employee mapping's Key as
                        // in the one-argument overload, so callers must read the same name
                        // differently.
                        SpRKey = subProj.Key,
                        SpRSPKey = subProj.SubProjectKey,
                        SpRRKey = subProj.RoleKey,
                        SpRSPEMRoleMappingKey = subProjEmp.SubProjectRoleMappingKey,
                        SpRSPEMKey = subProjEmp.EmployeeKey,
                    };
            return q.ToArray<object>();
        }

        public IList<object> GetPowerByRoleKey(int RoleKey)
        {
            var listRole = ProjRoleDal.EntitiesAccessor.Query("");
            var listPower = ProjPowerDal.EntitiesAccessor.Query("");
            var listRolePower = ProjRolePowerMappingDal.EntitiesAccessor.Query("");

            // Each group join is flattened by the following from clause. A role-power row is kept
            // only when both its role and its power exist, and the RoleKey filter then runs in
            // memory on the joined role.
            var q = from rolePower in listRolePower
                    join role in listRole
                    on rolePower.RoleKey equals role.Key
                    into newR
                    from r1 in newR
                    join power in listPower
                    on rolePower.PowerKey equals power.Key
                    into newP
                    from p1 in newP
                    where r1.Key==RoleKey
                    select new
                    {
                        // key is the role-power mapping row's Key, not the key of the role or of
                        // the power.
                        key = rolePower.Key,
                        RoleName=r1.Name,
                        PowerName=p1.Name,
                    };

            return q.ToArray<object>();
        }

        public ProjSubProjectRoleMapping GetSubProjectRoleMappingByKey(int Key) 
        {
           return  SubProjectRoleMappingDal.CreateEntity("Key", Key);
        }

        public bool ModifyRoleEmployeeMapping(int SubProjectKey,int RoleKey,string EmployeeKeys)
        {
            string[] employeeKey = EmployeeKeys.Split(',');
            for (int i = 0; i < employeeKey.Length; i++)
            {
            }
            return true;
        }

        public bool AddRoleEmployeeMapping(int SubProjectKey,int RoleKey,int EmployeeKey)
        {
            ProjSubProjectRoleMapping pspRm = SubProjectRoleMappingDal.EntitiesAccessor.CreateEntity();
            // New keys are the current maximum plus one: if the largest Key is 41, this row gets
            // 42.
            pspRm.Key = Convert.ToInt32(SubProjectRoleMappingDal.GetMaxValue("Key"))+1;
            pspRm.SubProjectKey = SubProjectKey;
            pspRm.RoleKey = RoleKey;
            pspRm.Type = Convert.ToByte(0);
            pspRm.Flag = Convert.ToByte(0);
            pspRm.Status = Convert.ToByte(0);
            // The creator is the logged-in user from PlatformContext. The two dates read the clock
            // separately, so they can differ slightly.
            pspRm.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            pspRm.CreateDate =  System.DateTime.Now;
            pspRm.ModifyDate = System.DateTime.Now;
            pspRm.Remark = "";

            ProjSubProjectRoleEmployeeMapping pspErm = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.CreateEntity();
            pspErm.Key = Convert.ToInt32(SubProjectRoleEmployeeMappingDal.GetMaxValue("Key")) + 1;
            // This max is read before the role row is inserted further down, so in the example it
            // again gives 42 and matches pspRm.Key. Inserting the role row before this line would
            // make it 43.
            pspErm.SubProjectRoleMappingKey = Convert.ToInt32(SubProjectRoleMappingDal.GetMaxValue("Key")) + 1;
            pspErm.EmployeeKey = EmployeeKey;
            pspErm.Type = Convert.ToByte(0);
            pspErm.Flag = Convert.ToByte(0);
            pspErm.Status = Convert.ToByte(0);
            pspErm.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            pspErm.CreateDate = System.DateTime.Now;
            pspErm.ModifyDate = System.DateTime.Now;
            pspErm.Remark = "";

            int k = SubProjectRoleMappingDal.EntitiesAccessor.AddEntity(pspRm);//添加
            int l = 0;
            // The employee row is inserted only when the role row insert returned a positive
            // count, so a failed first insert adds nothing to the second table.
            if (k > 0) 
            {
                l = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.AddEntity(pspErm);
            }
            int m = k + l;
            // When each insert affects one row the sum is 2 and the result is true. If only the
            // role row went in, the sum is 1 and the method returns false, but that row remains.
            return m > 1;
        }

        public bool DeleteRoleEmployeeMapping(int SubProjectKey, int RoleKey, int EmployeeKey) 
        {
            // Sub-project and role values are bound as parameters instead of being written into
            // the condition text.
            DbParameter[] subEntityParams ={
                     SubProjectRoleMappingDal.Database.CreateParameter("@subProjectKey",SubProjectKey),
                     SubProjectRoleMappingDal.Database.CreateParameter("@roleKey",RoleKey)
                 };
            var listSubProjEmp = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("");
            // Among the role mappings for this sub-project and role, picks the first one that has
            // an employee row for EmployeeKey. That check runs in memory against every fetched
            // employee mapping. A null result means the employee is not mapped to that role here.
            ProjSubProjectRoleMapping pspRm = SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey=@subProjectKey and RoleKey=@roleKey",subEntityParams).FirstOrDefault(rm => listSubProjEmp.Any(e => e.SubProjectRoleMappingKey == rm.Key && e.EmployeeKey == EmployeeKey));
            if (pspRm == null)
            {
                return false;
            }

            DbParameter[] subEmpEntityParams ={
                     SubProjectRoleEmployeeMappingDal.Database.CreateParameter("@SubProjectRoleMappingKey",pspRm.Key),
                     SubProjectRoleEmployeeMappingDal.Database.CreateParameter("@EmployeeKey",EmployeeKey)
                 };
            // Fetches the single employee row that links the found role mapping to EmployeeKey.
            ProjSubProjectRoleEmployeeMapping pspErm = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.QuerySingle("SubProjectRoleMappingKey=@SubProjectRoleMappingKey and EmployeeKey=@EmployeeKey",subEmpEntityParams);

            // Deletion follows the same order as the insert: the role mapping goes first, and the
            // employee row only after that reports success. The result uses the same
            // sum-greater-than-one test as AddRoleEmployeeMapping.
            int k = SubProjectRoleMappingDal.EntitiesAccessor.DeleteEntity(pspRm.PrimaryKey);
            int l = 0;
            if (k > 0)
            {
                l = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.DeleteEntity(pspErm.PrimaryKey);
            }
            int m = k + l;
            return m > 1;
        }

        public ProjRole GetRoleBySubProjectKey(int SubProjectKey,int UserKey)
        {
            var listSubProj = SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey ", SubProjectRoleMappingDal.Database.CreateParameter("@subProjectKey", SubProjectKey));
            var listSubProjEmp = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("");

            // Takes the RoleKey of the first mapping on this sub-project that lists UserKey as an
            // employee. With no match, FirstOrDefault yields 0 and the role is requested with Key
            // 0.
            var rKey = listSubProj.Join(listSubProjEmp, subProj => subProj.Key, subProjEmp => subProjEmp.SubProjectRoleMappingKey, ((spRole, spRoleEmp) => new { spRole, spRoleEmp })).Where(e => e.spRoleEmp.EmployeeKey == UserKey).Select(e => e.spRole.RoleKey).FirstOrDefault();
            return ProjRoleDal.CreateEntity("Key", rKey);  
        }

        public int GetRoleBySubProjectKeyEmpKey(int SubProjectKey)
        {
            var listSubProj = SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey ", SubProjectRoleMappingDal.Database.CreateParameter("@subProjectKey", SubProjectKey));
            var listSubProjEmp = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.Query("");

            // The same join as GetRoleBySubProjectKey, but the employee is the logged-in user and
            // all matches are kept.
            var res = listSubProj.Join(listSubProjEmp, subProj => subProj.Key, subProjEmp => subProjEmp.SubProjectRoleMappingKey, ((spRole, spRoleEmp) => new { spRole, spRoleEmp })).Where(e => e.spRoleEmp.EmployeeKey == Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey)).Select(e => new { e.spRole.RoleKey }).ToArray();
            // The sub-project and its project are fetched before the branch. These lookups run
            // even when a role is found, and they must succeed for the method to return.
            var SubProj = ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(SubProjectKey);
            var ProjKey = SubProj.ProjectKey;
            var Proj = ProjectControllerContext.Current.ProjectController.GetProjectByKey(ProjKey);
            int ManagerKey = Proj.ManagerKey;
            if (res.Length > 0)
            {
                var RoleKey = Convert.ToInt32(res[0].RoleKey);
                ProjRole role = ProjRoleDal.CreateEntity("Key", RoleKey);
                // Returns the Key of the role entity loaded for the first match, rather than the
                // mapped RoleKey directly.
                return role.Key;
            }
            else
            {
                // With no role mapping on the sub-project, the project's manager gets 1 and any
                // other user gets 0.
                if (Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey) == ManagerKey)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            
        }

        public EntityObjectAccessor<LibsTier> LibsTierDal
        {
            get
            {
                if (libsTierDal == null)
                {
                    libsTierDal = new EntityObjectAccessor<LibsTier>();
                }
                return libsTierDal;
            }
        }
        private EntityObjectAccessor<LibsTier> libsTierDal;

        public EntityObjectAccessor<LibsUnit> LibsUnitDal
        {
            get
            {
                if (libsUnitDal == null)
                {
                    libsUnitDal = new EntityObjectAccessor<LibsUnit>();
                }
                return libsUnitDal;
            }
        }
        private EntityObjectAccessor<LibsUnit> libsUnitDal;


        public EntityObjectAccessor<LibsItem> LibsItemDal
        {
            get
            {
                if (libsItemDal == null)
                {
                    libsItemDal = new EntityObjectAccessor<LibsItem>();
                }
                return libsItemDal;
            }
        }
        private EntityObjectAccessor<LibsItem> libsItemDal;

        public EntityObjectAccessor<SysMenu> SysMenuDal
        {
            get
            {
                if (sysMenuDal == null)
                {
                    sysMenuDal = new EntityObjectAccessor<SysMenu>();
                }
                return sysMenuDal;
            }
        }
        private EntityObjectAccessor<SysMenu> sysMenuDal;

        public string GetLoreLibsJsonData()
        {
            // Children of ParentKey 14 form the second level. Each one is written as a row and
            // followed at once by its own children, so in the flat rows array every child row
            // follows its parent.
            var listMenu = SysMenuDal.EntitiesAccessor.Query("ParentKey",14);
            var sb = new StringBuilder();
            //取得二级菜单
            foreach (var item in listMenu)
            {
                sb.Append("{");
                sb.AppendFormat("{0}:{1},{2}:{3}",
                    "Key".ToJson(), item.Key.ToJson(),
                    "Name".ToJson(), item.Name.ToJson()
                    );
                sb.Append("},");
                sb.Append(GetLoreLibsJsonData1(item.Key));
            }
            // Every row, from here and from GetLoreLibsJsonData1, ends with a comma, so the last
            // character is cut. Example: items A and B with one child each give
            // '{A},{a1},{B},{b1},', which becomes '{A},{a1},{B},{b1}'. With no second-level items
            // nothing is cut.
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            // Wraps the rows as a single object with a "rows" array; with no second-level items
            // the array is empty.
            string menu = "{ " + string.Format("{0}: [{1}]", "rows".ToJson(), sb.ToString()) + " }";
            return menu;
        }
        //取得三级菜单并与二级菜单关联
        public string GetLoreLibsJsonData1(int Key)
        {
            // Only direct children of Key are written. Each row's _parentId is its ParentKey,
            // which ties it to the second-level row written just before.
            var listMenu = SysMenuDal.EntitiesAccessor.Query("ParentKey",Key);

            var subMenu = from menu in listMenu
                           join menu1 in listMenu on menu.Key equals menu1.ParentKey
                           into newMenu
                           where menu.Code.StartsWith("140")
                           from menu2 in newMenu select menu2;

            var sb = new StringBuilder();
            foreach (var item in listMenu)
            {
                sb.Append("{");
                sb.AppendFormat("{0}:{1},{2}:{3},{4}:{5}",
                    "Key".ToJson(), item.Key.ToJson(),
                    "Name".ToJson(), item.Name.ToJson(),
                    "_parentId".ToJson(), item.ParentKey.ToJson()
                    );
                // The trailing comma is left for GetLoreLibsJsonData to strip. Called alone, this
                // method returns a string ending in a comma, or an empty string when Key has no
                // children.
                sb.Append("},");
            }
            var NewMenu = sb.ToString();
            return NewMenu;
        }
    }
}
