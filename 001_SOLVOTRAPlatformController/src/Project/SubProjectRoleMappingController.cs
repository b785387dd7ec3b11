/*
 * Manages the assignment of roles to sub-projects, where each role mapping row is paired with a
 * row linking it to an employee. Two lazily created accessors, one per table, are shared by all
 * the methods. Add inserts the role mapping first and then the employee row that points at the new
 * mapping's key. Update and delete take the keys of both rows and act on them one after the other.
 * Each write method decides its return value from the role mapping operation alone; the employee
 * row is written afterwards and its count is not part of the result.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using System.Collections;
using SOLVOTRA.VerifyCode.ImageVerifyCode;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class SubProjectRoleMappingController:BaseController
    {
        /// <summary>
        /// Accessor for the role mapping rows, created on the first read of
        /// SubProjectRoleMappingDal.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRoleMapping> subProjectRoleMappingDal;
        /// <summary>
        /// Accessor for the employee rows, which reference a role mapping through
        /// SubProjectRoleMappingKey.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectRoleEmployeeMapping> subProjectRoleEmployeeMappingDal;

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
        /// 查询所有subProjectRoleMapping
        /// </summary>
        /// <returns></returns>
        public IList<ProjSubProjectRoleMapping> GetAllSubProjectRoleMapping()
        {
            return SubProjectRoleMappingDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// 根据subProjKey查询所有subProjectRoleMapping
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public IList<ProjSubProjectRoleMapping> GetAllSubProjectRoleMappingBySubProjKey(int Key)
        {
            // Returns every mapping for one sub-project without paging; the key is matched
            // exactly.
            return SubProjectRoleMappingDal.EntitiesAccessor.Query("SubProjectKey=@subProjectKey", SubProjectRoleMappingDal.Database.CreateParameter("@subProjectKey", Key));
        }

        /// <summary>
        /// 分页查询SubProjectRoleMapping记录。
        /// </summary>
        /// <returns>分页数据</returns>
        public EntityPagingData<ProjSubProjectRoleMapping> GetPagingData(int pageIndex, int pageSize, string orderby, int Key)
        {
            // QueryPaging takes pageSize before pageIndex, which is the reverse of this method's
            // parameter order.
            EntityPagingData<ProjSubProjectRoleMapping> result = SubProjectRoleMappingDal.EntitiesAccessor.QueryPaging("SubProjectKey=@subProjectKey", pageSize, pageIndex, orderby,
                SubProjectRoleMappingDal.Database.CreateParameter("@subProjectKey", Key)
            );
            return result;
        }

        /// <summary>
        /// 根据Key查询SubProjectRoleMapping记录
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjSubProjectRoleMapping GetSubProjectRoleMappingByKey(int Key)
        {
            // Loads a role mapping by its Key column; update and delete use this lookup to get the
            // entity they act on.
            return SubProjectRoleMappingDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 添加一个SubProjectRoleMapping
        /// </summary>
        /// <returns></returns>
        public bool AddSubProjectRoleMapping(int SubProjectKey, int RoleKey, int EmployeeKey)
        {
            ProjSubProjectRoleMapping entity = SubProjectRoleMappingDal.EntitiesAccessor.CreateEntity();
            // The key is the largest stored Key plus one, so with 41 as the highest the new
            // mapping gets 42. Type, Flag and Status all start at 0.
            entity.Key = Convert.ToInt32(SubProjectRoleMappingDal.GetMaxValue("Key")) + 1;
            entity.SubProjectKey = SubProjectKey;
            entity.RoleKey = RoleKey;
            entity.Type = Convert.ToByte(0);
            entity.Flag = Convert.ToByte(0);
            entity.Status = Convert.ToByte(0);
            // If the session holds no user key, the null converts to 0.
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            entity.Remark = "";
            int count = SubProjectRoleMappingDal.EntitiesAccessor.AddEntity(entity);

            ProjSubProjectRoleEmployeeMapping entity1 = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.CreateEntity();
            entity1.Key = Convert.ToInt32(SubProjectRoleEmployeeMappingDal.GetMaxValue("Key")) + 1;
            // The employee row points at the key assigned above, so the mapping has to be built
            // first for this link value to be known.
            entity1.SubProjectRoleMappingKey = entity.Key;
            entity1.EmployeeKey = EmployeeKey;
            entity1.Type = Convert.ToByte(0);
            entity1.Flag = Convert.ToByte(0);
            entity1.Status = Convert.ToByte(0);
            entity1.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity1.CreateDate = DateTime.Now;
            entity1.ModifyDate = DateTime.Now;
            entity1.Remark = "";
            // The count from this insert is discarded, and the return value reflects only the role
            // mapping insert.
            SubProjectRoleEmployeeMappingDal.EntitiesAccessor.AddEntity(entity1);
            return count > 0;
        }

        /// <summary>
        /// 更新SubProjectRoleMapping
        /// </summary>
        /// <returns></returns>
        public bool UpdateSubProjectRoleMapping(int Key, int SubProjectKey, int RoleKey, int Key1, int EmployeeKey)
        {
            // Key selects the role mapping row and Key1 selects the employee row; the two rows are
            // loaded and saved independently.
            ProjSubProjectRoleMapping entity = GetSubProjectRoleMappingByKey(Key);
            entity.SubProjectKey = SubProjectKey;
            entity.RoleKey = RoleKey;
            entity.Type = Convert.ToByte(0);
            entity.Flag = Convert.ToByte(0);
            entity.Status = Convert.ToByte(0);
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            entity.Remark = "";
            int count = SubProjectRoleMappingDal.EntitiesAccessor.UpdateEntity(entity);

            ProjSubProjectRoleEmployeeMapping entity1 = GetSubProjectRoleEmployeeMappingByKey(Key1);
            // The employee row is re-pointed at Key, so passing a Key1 that belonged to another
            // mapping moves that row onto this one.
            entity1.SubProjectRoleMappingKey = Key;
            entity1.EmployeeKey = EmployeeKey;
            entity1.Type = Convert.ToByte(0);
            entity1.Flag = Convert.ToByte(0);
            entity1.Status = Convert.ToByte(0);
            // This update records the current user and time as the modifier of the employee row.
            entity1.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity1.ModifyDate = DateTime.Now;
            entity1.Remark = "";
            SubProjectRoleEmployeeMappingDal.EntitiesAccessor.UpdateEntity(entity1);
            return count > 0;
        }

        /// <summary>
        /// 根据Key查询SubProjectRoleEmployeeMapping记录
        /// </summary>
        /// <param name="Key1"></param>
        /// <returns></returns>
        public ProjSubProjectRoleEmployeeMapping GetSubProjectRoleEmployeeMappingByKey(int Key1)
        {
            // Looks up an employee row by its own Key column, not by the mapping it points to.
            return SubProjectRoleEmployeeMappingDal.CreateEntity("Key", Key1);
        }

        /// <summary>
        /// 删除SubProjectRoleMapping
        /// </summary>
        /// <returns></returns>
        public bool DeleteSubProjectRoleMapping(int Key, int Key1)
        {
            // The role mapping is deleted before its employee row, and each row is loaded by key
            // only to get its primary key object.
            ProjSubProjectRoleMapping entity = GetSubProjectRoleMappingByKey(Key);
            IEntityKey pk = entity.PrimaryKey;
            int count = SubProjectRoleMappingDal.EntitiesAccessor.DeleteEntity(pk);

            ProjSubProjectRoleEmployeeMapping entity1 = GetSubProjectRoleEmployeeMappingByKey(Key1);
            IEntityKey pk1 = entity1.PrimaryKey;
            SubProjectRoleEmployeeMappingDal.EntitiesAccessor.DeleteEntity(pk1);
            // Only the role mapping deletion decides the result, so the method still returns true
            // when the first delete succeeds even if the employee row is not removed.
            return count > 0;
        }
    }
}
