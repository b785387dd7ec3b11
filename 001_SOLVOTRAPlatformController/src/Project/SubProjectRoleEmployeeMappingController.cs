/*
 * Keeps the links between employees and sub-project role mappings: listing, filtered paging,
 * lookup by key, create, update, and single or comma-separated batch delete. All database work
 * goes through one lazily created ORM accessor. Create and update both force Type, Flag and Status
 * to 0 and record the current user from PlatformContext. New keys are the table's maximum Key plus
 * one.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Project
{
    public class SubProjectRoleEmployeeMappingController : BaseController
    {

        /// <summary>
        /// Built on first read of SubProjectRoleEmployeeMappingDal. Every method here goes through
        /// the property, so this field is only read inside its getter.
        /// </summary>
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
        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <returns></returns>
        public IList<ProjSubProjectRoleEmployeeMapping> GetAllSubProjectRoleEmployeeMapping()
        {
            return SubProjectRoleEmployeeMappingDal.EntitiesAccessor.QueryAll();
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectRoleMappingKey"></param>
        /// <param name="EmployeeKey"></param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectRoleEmployeeMapping> GetPagingData(int pageIndex, int pageSize, string orderby, int SubProjectRoleMappingKey, int EmployeeKey)
        {
            // Each filter is off when given -1. For example, (5, -1) lists every employee linked
            // to mapping 5, (-1, 12) lists every mapping employee 12 holds, and (-1, -1) lists the
            // whole table.
            EntityPagingData<ProjSubProjectRoleEmployeeMapping> list = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.QueryPaging("(SubProjectRoleMappingKey=@subProjectRoleMappingKey OR @subProjectRoleMappingKey=-1) and (EmployeeKey=@employeeKey OR @employeeKey=-1)", pageSize, pageIndex, orderby,
                SubProjectRoleEmployeeMappingDal.Database.CreateParameter("@subProjectRoleMappingKey", SubProjectRoleMappingKey),
                SubProjectRoleEmployeeMappingDal.Database.CreateParameter("@employeeKey", EmployeeKey));
            return list;
        }

        /// <summary>
        /// 按主键获取实体
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjSubProjectRoleEmployeeMapping GetSubProjectRoleEmployeeMappingByKey(int Key)
        {
            // Matches the Key column. Both update and delete load the row through here before
            // changing it.
            return SubProjectRoleEmployeeMappingDal.CreateEntity("Key", Key);
        }

       /// <summary>
       /// 新增
       /// </summary>
       /// <param name="SubProjectRoleMappingKey"></param>
       /// <param name="EmployeeKey"></param>
       /// <returns></returns>
        public bool AddSubProjectRoleEmployeeMapping(int SubProjectRoleMappingKey, int EmployeeKey)
        {

            ProjSubProjectRoleEmployeeMapping entity = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.CreateEntity();
            // With a largest Key of 41, the new link gets 42. The byte columns are stored as 0,
            // and ModifyUser is not set on creation.
            entity.Key = Convert.ToInt32(SubProjectRoleEmployeeMappingDal.GetMaxValue("Key")) + 1;
            entity.SubProjectRoleMappingKey = SubProjectRoleMappingKey;
            entity.EmployeeKey = EmployeeKey;
            entity.Type = Convert.ToByte(0);
            entity.Flag = Convert.ToByte(0);
            entity.Status = Convert.ToByte(0);
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            entity.Remark = "";
            int max = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.AddEntity(entity);
            return max > 0;//新增大于0表示增加成功
             
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="SubProjectRoleMappingKey"></param>
        /// <param name="EmployeeKey"></param>
        /// <returns></returns>
        public bool UpdateSubProjectRoleEmployeeMapping(int Key1, int SubProjectRoleMappingKey, int EmployeeKey)
        {
            // Key1 selects the row to change. Type, Flag and Status are reset to 0 and Remark is
            // cleared, so any other values stored there are replaced, while CreateUser and
            // CreateDate stay as loaded.
            ProjSubProjectRoleEmployeeMapping entity = GetSubProjectRoleEmployeeMappingByKey(Key1);
            entity.SubProjectRoleMappingKey = SubProjectRoleMappingKey;
            entity.EmployeeKey = EmployeeKey;
            entity.Type = Convert.ToByte(0);
            entity.Flag = Convert.ToByte(0);
            entity.Status = Convert.ToByte(0);
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            entity.Remark = "";
            int max = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.UpdateEntity(entity);
            return max > 0;//修改大于0表示修改成功

        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteSubProjectRoleEmployeeMapping(string Keys)
        {
            // An empty or comma-only string yields no keys, so the loop never runs and the method
            // returns true. Otherwise it returns true only if every key was deleted, and a
            // non-numeric entry throws after earlier keys are already gone.
            string[] array = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);//传入的keys,英文逗号分隔
            int DelradCount = 0;//'删除成功统计
            for (int i = 0; i < array.Length; i++)
            {
                bool r = DeleteSubProjectRoleEmployeeMapping(Convert.ToInt32(array[i]));
                if (r) DelradCount++;
            }
            return DelradCount == array.Length;
        }


        public bool DeleteSubProjectRoleEmployeeMapping(int Key)
        {
            // The row is loaded first to obtain the primary key object that DeleteEntity takes.
            // The result is true when DeleteEntity reports a positive count.
            ProjSubProjectRoleEmployeeMapping entity = GetSubProjectRoleEmployeeMappingByKey(Key);
            IEntityKey key = entity.PrimaryKey;
            int b = SubProjectRoleEmployeeMappingDal.EntitiesAccessor.DeleteEntity(key);
            return (b > 0);

        }
    }
}
