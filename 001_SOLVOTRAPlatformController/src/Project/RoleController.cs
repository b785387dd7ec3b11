/*
 * Manages project roles (ProjRole) and the role-to-power mapping rows (ProjRolePowerMapping), each
 * through its own lazily created entity accessor. Listing, paged name search and the single-value
 * check work as they do for partitions, using the same column and sort-text checks. Adding a role
 * also inserts one mapping row whose RoleKey is computed to equal the new role's Key.
 * SetRolePowers rewrites a role's whole set of mappings, and deleting a role also deletes its
 * mappings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// 角色控制器
    /// </summary>
    public class RoleController : BaseController
    {
        /// <summary>
        /// Created on first read of RoleDal and reused for the rest of this controller instance's
        /// life.
        /// </summary>
        private EntityObjectAccessor<ProjRole> roleDal;

        /// <summary>
        /// 获取角色信息数据访问对象
        /// </summary>
        public EntityObjectAccessor<ProjRole> RoleDal
        {
            get
            {
                if (roleDal == null)
                {
                    roleDal = new EntityObjectAccessor<ProjRole>();
                }
                return roleDal;
            }
        }

        /// <summary>
        /// Backing field for RolePoweMappingrDal, created on first read in the same way as roleDal.
        /// </summary>
        private EntityObjectAccessor<ProjRolePowerMapping> rolePowerMappingDal;
        /// <summary>
        /// 获取角色与权限映射数据访问对象
        /// </summary>
        public EntityObjectAccessor<ProjRolePowerMapping> RolePoweMappingrDal
        {
            get
            {
                if (rolePowerMappingDal == null)
                {
                    rolePowerMappingDal = new EntityObjectAccessor<ProjRolePowerMapping>();
                }
                return rolePowerMappingDal;
            }
        }

        /// <summary>
        /// 获取角色所有数据
        /// </summary>
        /// <returns></returns>
        public IList<ProjRole> GetAllRole()
        {
            var roles = RoleDal.EntitiesAccessor.QueryAll();
            return roles;
        }

        /// <summary>
        /// 分页查询角色列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="orderby">排序</param>
        /// <param name="name">查询条件</param>
        /// <returns></returns>
        public ORM.Engine.Common.EntityPagingData<ProjRole> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Sort text is checked against ProjRole property names before it reaches QueryPaging,
            // while the name filter goes separately as @name.
            if (!IsOrderBy(orderby))
            {
                throw new ArgumentException("orderby");
            }
            var roles = RoleDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, RoleDal.Database.CreateParameter("@name", name));
            return roles;
        }

        /// <summary>
        /// Same rule as the partition check but against ProjRole properties: letters, digits and
        /// underscores only, one optional pair of square brackets, and a case-insensitive public
        /// property match.
        /// </summary>
        private static bool IsColumn(string field)
        {
            if (string.IsNullOrEmpty(field))
            {
                return false;
            }
            if (field.Length > 2 && field[0] == '[' && field[field.Length - 1] == ']')
            {
                field = field.Substring(1, field.Length - 2);
            }
            foreach (var c in field)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return typeof(ProjRole).GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
        }

        /// <summary>
        /// Empty or whitespace sort text is allowed; each comma-separated part needs a valid column
        /// and at most one asc or desc token, so "Code asc, Name" passes and "Code up" fails.
        /// </summary>
        private static bool IsOrderBy(string orderby)
        {
            if (string.IsNullOrEmpty(orderby) || orderby.Trim().Length == 0)
            {
                return true;
            }
            foreach (var part in orderby.Split(','))
            {
                var tokens = part.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 1 || tokens.Length > 2 || !IsColumn(tokens[0]))
                {
                    return false;
                }
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据查询条件，获取角色列表
        /// </summary>
        /// <param name="name">查询条件</param>
        /// <returns></returns>
        public IList<ProjRole> GetRole(string name)
        {
            // Unpaged substring search on Name, returning every matching role.
            var roles = RoleDal.EntitiesAccessor.Query("Name like N'%'+@name+N'%'", RoleDal.Database.CreateParameter("@name", name));
            return roles;
        }

        /// <summary>
        /// 根据角色主键，获取角色实体对象
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjRole GetRoleByKey(int Key)
        {
            var role = RoleDal.CreateEntity("Key", Key);
            return role;
        }

        /// <summary>
        /// 根据角色Key,获取角色映射实体信息
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <returns></returns>
        public ProjRolePowerMapping GetRolePowerMappingByKey(int RoleKey)
        {
            // Looks up by RoleKey rather than by the mapping's own Key, which the five-argument
            // UpdateRole uses to find the role's mapping row.
            var rolePowerMapping = RolePoweMappingrDal.CreateEntity("RoleKey", RoleKey);
            return rolePowerMapping;
        }

        /// <summary>
        /// 根据角色Key,获取角色权限
        /// </summary>
        /// <param name="RoleKey">角色Key</param>
        /// <returns></returns>
        public string GetRolePowers(int RoleKey)
        {
            var retPowers = string.Empty;
            // Joins the PowerKey of every mapping of the role with commas; mappings with power
            // keys 1, 4 and 9 give "1,4,9", and a role without mappings gives an empty string.
            var powers = RolePoweMappingrDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            for (var i = 0; i < powers.Count; i++)
            {
                if (i == 0)
                    retPowers += powers[i].PowerKey;
                else
                    retPowers += "," + powers[i].PowerKey;
            }
            return retPowers;
        }

        /// <summary>
        /// 根据角色Key查找角色已分配权限，先删除，后新增
        /// </summary>
        /// <param name="RoleKey">角色Key</param>
        /// <param name="PowerKeys">权限列表，以逗号分隔</param>
        /// <returns></returns>
        public bool SetRolePowers(int RoleKey, string PowerKeys)
        {
            // Every existing mapping of the role is deleted before any new one is added, so the
            // result replaces the old set rather than merging with it.
            var powers = RolePoweMappingrDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            for (var i = 0; i < powers.Count; i++)
            {
                RolePoweMappingrDal.EntitiesAccessor.DeleteEntity(powers[i].PrimaryKey);
            }
            // Empty entries are dropped, so "3,,5" yields two keys and an empty string yields
            // none; with no keys the role ends up with no mappings and the method returns true
            // because 0 equals 0.
            string[] objPowerKeys = PowerKeys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int rowcount = 0;
            for (var i = 0; i < objPowerKeys.Length; i++)
            {
                var power = RolePoweMappingrDal.EntitiesAccessor.CreateEntity();
                // The maximum Key is read again on every pass, so each new row sees the one
                // inserted just before it; with a maximum of 20, keys "3,5" get Keys 21 and 22.
                power.Key = Convert.ToInt32(RolePoweMappingrDal.GetMaxValue("Key")) + 1;
                //取得最大Key
                power.RoleKey = RoleKey;
                // A non-numeric entry throws FormatException here, after the old mappings have
                // already been deleted.
                power.PowerKey = Convert.ToInt32(objPowerKeys[i]);
                power.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                power.CreateDate = DateTime.Now;
                power.ModifyDate = DateTime.Now;
                rowcount += RolePoweMappingrDal.EntitiesAccessor.AddEntity(power);
            }
            // True only when the summed insert counts equal the number of keys.
            return rowcount == objPowerKeys.Length;
        }

        /// <summary>
        /// 新增角色，并分配默认权限
        /// </summary>
        /// <param name="Code">角色编码</param>
        /// <param name="Name">角色名称</param>
        /// <param name="Remark">备注信息</param>
        /// <returns></returns>
        public bool AddRole(string Code, string Name, string Remark)
        {
            // Adds the role with Type, Flag and Status set to 0 and grants it PowerKey 1 through a
            // new mapping row.
            var role = RoleDal.EntitiesAccessor.CreateEntity();
            role.Key = Convert.ToInt32(RoleDal.GetMaxValue("Key")) + 1;
            //取得最大Key
            role.Name = Name;
            role.Code = Code;
            role.Type = Convert.ToByte(0);
            role.Flag = Convert.ToByte(0);
            role.Status = Convert.ToByte(0);
            role.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            role.CreateDate = DateTime.Now;
            role.ModifyDate = DateTime.Now;
            role.Remark = Remark;
            var rolePowerMapping = RolePoweMappingrDal.EntitiesAccessor.CreateEntity();
            rolePowerMapping.Key = Convert.ToInt32(RolePoweMappingrDal.GetMaxValue("Key")) + 1;
            //取得最大Key
            rolePowerMapping.RoleKey = Convert.ToInt32(RoleDal.GetMaxValue("Key")) + 1;
            rolePowerMapping.PowerKey = 1;
            rolePowerMapping.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            rolePowerMapping.CreateDate = DateTime.Now;
            rolePowerMapping.ModifyDate = DateTime.Now;
            rolePowerMapping.Remark = "";
            var retval1 = RoleDal.EntitiesAccessor.AddEntity(role);
            var retval2 = 0;
            // The mapping is inserted only if the role insert reported rows; the result is true
            // when the two counts sum above one, so 1 and 1 give true while 1 and 0 give false.
            if (retval1 > 0)
            {
                retval2 = RolePoweMappingrDal.EntitiesAccessor.AddEntity(rolePowerMapping);
            }
            var retval3 = retval1 + retval2;
            return retval3 > 1;
        }

        /// <summary>
        /// 新增角色，并分配指定权限
        /// </summary>
        /// <param name="Code">角色编码</param>
        /// <param name="Name">角色名称</param>
        /// <param name="Remark">备注信息</param>
        /// <param name="PowerKey">权限Key</param>
        /// <returns></returns>
        public bool AddRole(string Code, string Name, string Remark,int PowerKey)
        {
            // Same as the three-argument AddRole except that the mapping gets the given PowerKey
            // instead of 1.
            var role = RoleDal.EntitiesAccessor.CreateEntity();
            role.Key = Convert.ToInt32(RoleDal.GetMaxValue("Key")) + 1;
            //取得最大Key
            role.Name = Name;
            role.Code = Code;
            role.Type = Convert.ToByte(0);
            role.Flag = Convert.ToByte(0);
            role.Status = Convert.ToByte(0);
            role.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            role.CreateDate = DateTime.Now;
            role.ModifyDate = DateTime.Now;
            role.Remark = Remark;
            var rolePowerMapping = RolePoweMappingrDal.EntitiesAccessor.CreateEntity();
            rolePowerMapping.Key = Convert.ToInt32(RolePoweMappingrDal.GetMaxValue("Key")) + 1;
            //取得最大Key
            rolePowerMapping.RoleKey = Convert.ToInt32(RoleDal.GetMaxValue("Key")) + 1;
            rolePowerMapping.PowerKey = PowerKey;
            rolePowerMapping.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            rolePowerMapping.CreateDate = DateTime.Now;
            rolePowerMapping.ModifyDate = DateTime.Now;
            rolePowerMapping.Remark = "";
            var retval1 = RoleDal.EntitiesAccessor.AddEntity(role);
            var retval2 = 0;
            // The mapping is written only after the role insert reports rows, and both counts
            // together must exceed one.
            if (retval1 > 0)
            {
                retval2 = RolePoweMappingrDal.EntitiesAccessor.AddEntity(rolePowerMapping);
            }
            var retval3 = retval1 + retval2;
            return retval3 > 1;
        }

        /// <summary>
        /// 更新角色
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="Remark"></param>
        public bool UpdateRole(int Key, string Code, string Name, string Remark)
        {
            // Changes only Name, Code, Remark and the modifier fields; Type, Flag, Status and the
            // power mappings are kept as loaded.
            var role = this.GetRoleByKey(Key);
            role.Name = Name;
            role.Code = Code;
            role.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            role.ModifyDate = DateTime.Now;
            role.Remark = Remark;
            var retval = RoleDal.EntitiesAccessor.UpdateEntity(role);
            return retval > 0;
        }

        /// <summary>
        /// 更新角色
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="Remark"></param>
        /// <param name="PowerKey"></param>
        public bool UpdateRole(int Key, string Code, string Name, string Remark,int PowerKey)
        {
            var role = this.GetRoleByKey(Key);
            role.Name = Name;
            role.Code = Code;
            role.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            role.ModifyDate = DateTime.Now;
            role.Remark = Remark;
            // Fetches the role's mapping by RoleKey and rewrites its PowerKey.
            var rolePowerMapping = GetRolePowerMappingByKey(Key);
            rolePowerMapping.RoleKey = Convert.ToInt32(Key);
            rolePowerMapping.PowerKey = PowerKey;
            rolePowerMapping.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            rolePowerMapping.ModifyDate = DateTime.Now;

            var retval1 = RoleDal.EntitiesAccessor.UpdateEntity(role);
            var retval2 = 0;
            // The mapping update runs only when the role update reported rows, and true needs both
            // counts together to exceed one.
            if (retval1 > 0)
            {
                retval2 = RolePoweMappingrDal.EntitiesAccessor.UpdateEntity(rolePowerMapping);
            }
            var retval3 = retval1 + retval2;
            return retval3 > 1;
        }

        /// <summary>
        /// 批量删除角色 
        /// </summary>
        /// <param name="Keys"></param>
        public bool DeleteRole(string Keys)
        {
            // Splits the comma-separated keys, dropping empty entries, and deletes each; "2,5"
            // makes two calls, and an empty string makes none and returns true.
            string[] ObjKeys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int DeleteCount = 0;
            for (int i = 0; i < ObjKeys.Length; i++)
            {
                bool result = this.DeleteRole(Convert.ToInt32(ObjKeys[i]));
                if (result) { DeleteCount++; }
            }
            // DeleteRole(int) returns true unless it throws, so this is true whenever every listed
            // key was processed without an exception.
            return DeleteCount == ObjKeys.Length;
        }

        /// <summary>
        /// 根据主键删除角色
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteRole(int Key)
        {
            // Loads the role to get its PrimaryKey, deletes it, then deletes its mapping rows; the
            // row counts are not checked, so the result is true unless something throws.
            var role = this.GetRoleByKey(Key);
            var key = role.PrimaryKey;
            RoleDal.EntitiesAccessor.DeleteEntity(key);
            DeleteRolePowerMapping(Key);
            return true;
        }

        /// <summary>
        /// 根据RoleKey删除角色与权限过滤表
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteRolePowerMapping(int Key)
        {
            // Deletes every mapping whose RoleKey equals the given key and returns true even when
            // none exist.
            var rolepowermappilngs = RolePoweMappingrDal.EntitiesAccessor.Query("RoleKey", Key);
            foreach (var item in rolepowermappilngs)
            {
                var key = item.PrimaryKey;
                RolePoweMappingrDal.EntitiesAccessor.DeleteEntity(key);
            }
            return true;
        }

        /// <summary>
        /// 验证数据库已经存在的角色
        /// </summary>
        /// <param name="DBField">验证字段</param>
        /// <param name="Value">验证值</param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField must name a ProjRole property before it is used as the query column.
            if (!IsColumn(DBField))
            {
                throw new ArgumentException("DBField");
            }
            var roles = RoleDal.EntitiesAccessor.Query(DBField, Value);
            if (roles.Count > 0)
            {
                // Returns the Key of the first role holding the value, or -1 when none does.
                return roles[0].Key;
            }
            else
                return -1;
        }
    }
}
