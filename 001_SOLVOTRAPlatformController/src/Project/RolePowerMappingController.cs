/*
 * Manages the mappings between roles and powers (ProjRolePowerMapping) through lazily created
 * entity accessors. It supports listing all mappings, paged filtered queries, lookup by key, add,
 * update, and delete by a single key or a comma-separated key list. New keys are the current
 * maximum Key plus one. The current login user from PlatformContext.Current is recorded as creator
 * or modifier. Type, Flag and Status are reset to 0 on every add and every update. Each write
 * method reports success as more than zero affected rows.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// 角色权限映射业务类。
    /// </summary>
    public class RolePowerMappingController : BaseController
    {

        //角色业务类。
        EntityObjectAccessor<ProjRole> roleDal;
        /// <summary>
        /// Lazily creates a data accessor for ProjRole records.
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
        EntityObjectAccessor<ProjRolePowerMapping> rolePowerMappingDal;
        /// <summary>
        /// Lazily creates the accessor that every mapping query and write in this class goes
        /// through.
        /// </summary>
        public EntityObjectAccessor<ProjRolePowerMapping> RolePowerMappingDal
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
        /// 获取所有角色权限映射信息
        /// </summary>
        /// <returns></returns>
        public IList<ProjRolePowerMapping> GetAllRolePowerMapping()
        {
            // Returns every mapping row without filtering or paging.
            return RolePowerMappingDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// 获取分页后的角色权限映射数据。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public EntityPagingData<ProjRolePowerMapping> GetPagingData(int pageIndex, int pageSize, string orderby, int RoleKey, int PowerKey)
        {
            // A value of -1 in either filter acts as "any". For example, RoleKey 3 with PowerKey
            // -1 returns every mapping of role 3, and -1 for both returns all mappings. The
            // accessor takes pageSize before pageIndex.
            EntityPagingData<ProjRolePowerMapping> pagingData =
                RolePowerMappingDal.EntitiesAccessor.QueryPaging("(RoleKey=@roleKey OR @roleKey=-1) and (PowerKey=@powerKey OR @powerKey=-1)", pageSize, pageIndex, orderby,
          RolePowerMappingDal.Database.CreateParameter("@roleKey", RoleKey), RolePowerMappingDal.Database.CreateParameter("@powerKey", PowerKey));
            return pagingData;
        }

        /// <summary>
        /// 根据Key获取角色权限映射信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjRolePowerMapping GetRolePowerMappingByKey(int Key)
        {
            // Loads the mapping whose "Key" column matches; update and delete both start from this
            // lookup.
            return RolePowerMappingDal.CreateEntity("Key", Key);
        }
        /// <summary>
        /// 添加角色权限映射信息
        /// </summary>
        /// <param name="RoleKey"></param>
        /// <param name="PowerKey"></param>
        /// <returns></returns>
        public bool AddRolePowerMapping(int RoleKey, int PowerKey)
        {
            ProjRolePowerMapping info = RolePowerMappingDal.EntitiesAccessor.CreateEntity();
            // The new key is the maximum existing Key plus one; for example, a highest Key of 17
            // gives 18.
            info.Key = Convert.ToInt32(RolePowerMappingDal.GetMaxValue("Key")) + 1;
            info.RoleKey = RoleKey;
            info.PowerKey = PowerKey;
            // New mappings always start with Type, Flag and Status set to 0.
            info.Type = Convert.ToByte(0);
            info.Flag = Convert.ToByte(0);
            info.Status = Convert.ToByte(0);
            info.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            info.CreateDate = DateTime.Now;
            // ModifyDate starts equal to the creation time.
            info.ModifyDate = DateTime.Now;
            info.Remark = "";
            int reval = RolePowerMappingDal.EntitiesAccessor.AddEntity(info);
            return reval > 0;

        }
        /// <summary>
        /// 更新角色权限映射信息
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="RoleKey"></param>
        /// <param name="PowerKey"></param>
        /// <returns></returns>
        public bool UpdateRolePowerMapping(int Key, int RoleKey, int PowerKey)
        {
            // Loads the existing mapping so that fields not assigned below, such as CreateUser and
            // CreateDate, keep their stored values.
            ProjRolePowerMapping info = GetRolePowerMappingByKey(Key);
            info.RoleKey = RoleKey;
            info.PowerKey = PowerKey;
            // Every update writes 0 to Type, Flag and Status and clears Remark, so any other
            // values stored there are lost.
            info.Type = Convert.ToByte(0);
            info.Flag = Convert.ToByte(0);
            info.Status = Convert.ToByte(0);
            // Records the user who made the change as ModifyUser.
            info.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            info.ModifyDate = DateTime.Now;
            info.Remark = "";
            int reval = RolePowerMappingDal.EntitiesAccessor.UpdateEntity(info);
            return reval > 0;

        }
        /// <summary>
        /// 删除角色权限映射信息
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteRolePowerMapping(string Keys)
        {
            // Splits on commas and drops empty entries; for example, "4,,9" gives the keys 4 and
            // 9.
            string[] keyitems = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int sucessCount = 0;
            for (int i = 0; i < keyitems.Length; i++)
            {
                // Each key is deleted on its own. A non-numeric item throws from Convert.ToInt32
                // and stops the loop, and earlier deletions are not undone.
                bool reval = DeleteRolePowerMapping(Convert.ToInt32(keyitems[i]));
                if (reval) sucessCount++;
            }
            // Returns true only if every listed key was deleted. An empty input gives no keys, so
            // the result is true.
            return sucessCount == keyitems.Length;
        }
        /// <summary>
        /// 根据Key删除角色权限映射信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteRolePowerMapping(int Key)
        {
            // The entity is loaded only to get the PrimaryKey that DeleteEntity needs.
            ProjRolePowerMapping info = GetRolePowerMappingByKey(Key);
            IEntityKey key = info.PrimaryKey;
            int reval = RolePowerMappingDal.EntitiesAccessor.DeleteEntity(key);
            return reval > 0;
        }
    }
}
