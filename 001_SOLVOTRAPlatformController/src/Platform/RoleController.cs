/*
 * Manages role records through lazily created ORM accessors: listing, name-filtered search and
 * paging, lookup by key, add, update, delete, duplicate lookup and reordering. Each write method
 * first loads or creates a role entity, fills its fields and audit data, then hands it to the role
 * accessor and turns the affected count into a bool. New roles get Key and Sort one above the
 * current column maximum, and MoveNode exchanges the Sort values of two roles. Deletion first
 * queries users through a second accessor, so a role still referenced by any user's RoleKey is
 * kept.
 */
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Collections.Generic;
using System.Data.Common;
namespace SOLVOTRA.Platform.Controller.Platform
{
    public class RoleController : BaseController
    {
        /// <summary>
        /// Backing field for RoleDal; it stays null until the getter first runs, after which the
        /// same accessor is reused for every later call on this controller instance.
        /// </summary>
        private EntityObjectAccessor<ComRole> roleDal;
        /// <summary>
        /// 角色管理数据访问对象
        /// </summary>
        public EntityObjectAccessor<ComRole> RoleDal
        {
            get
            {
                if (roleDal == null)
                {
                    roleDal = new EntityObjectAccessor<ComRole>();
                }
                return roleDal;
            }
        }
        /// <summary>
        /// Only DeleteRole reads UserDal, to find users still assigned to a role.
        /// </summary>
        private EntityObjectAccessor<ComUser> userDal;
        /// <summary>
        /// 用户管理数据访问对象
        /// </summary>
        public EntityObjectAccessor<ComUser> UserDal
        {
            get
            {
                if (userDal == null)
                {
                    userDal = new EntityObjectAccessor<ComUser>();
                }
                return userDal;
            }
        }
        /// <summary>
        /// 获取所有角色 
        /// </summary>
        /// <returns></returns>
        public IList<ComRole> GetAllRole()
        {
            IList<ComRole> list = RoleDal.EntitiesAccessor.QueryAll();
            return list;
        }

        /// <summary>
        /// 获取角色
        /// </summary>
        /// <returns></returns>
        public EntityPagingData<ComRole> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is bound as @name and wrapped in % on both sides, so a fragment matches
            // anywhere in Name, and an empty string matches every non-null Name; the accessor
            // takes pageSize before pageIndex, the reverse of this method's parameter order.
            EntityPagingData<ComRole> list = RoleDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, RoleDal.Database.CreateParameter("@name", name));
            return list;
        }
        /// <summary>
        /// 获取角色
        /// </summary>
        /// <returns></returns>
        public IList<ComRole> GetRole(string name)
        {
            IList<ComRole> list = RoleDal.EntitiesAccessor.Query(" Name like N'%'+@name+N'%' ",RoleDal.Database.CreateParameter("@name", name));
            return list;
        }
        /// <summary>
        /// 根据主键Key获取对象
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns></returns>
        public ComRole GetRoleByKey(int Key)
        {
            // Loads the role whose Key column equals the given value; update, delete and move all
            // start from this lookup.
            return RoleDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="Code">编码</param>
        /// <param name="Summary">描述</param>
        /// <returns>大于0成功 否则失败</returns>
        public bool AddRole(string Name, string ShortName, string Code, string Summary)
        {
            ComRole o = RoleDal.EntitiesAccessor.CreateEntity();
            // Key is the stored maximum plus one, e.g. a highest Key of 7 gives the new role Key
            // 8.
            o.Key = Convert.ToInt32(RoleDal.GetMaxValue("Key")) + 1;//角色编号
            o.Name = Name;
            o.ShortName = ShortName;
            o.Code = Code;
            // Sort is chosen the same way, placing the new role after every existing one in sort
            // order.
            o.Sort = Convert.ToInt32(RoleDal.GetMaxValue("Sort")) + 1;
            o.Summary = Summary;

            // The creator is the logged-in user's key from the platform context, converted to int.
            o.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            o.CreateDate = DateTime.Now;
            // The creation time also stands as the first modification time.
            o.ModifyDate = DateTime.Now;
            o.Remark = "";
            int result = RoleDal.EntitiesAccessor.AddEntity(o);
            return result > 0;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns>大于0成功 否则失败</returns>
        public bool UpdateRole(int Key, string Name, string ShortName, string Code, string Summary)
        {
            // Only name, short name, code and summary change; Key, Sort and the creation fields
            // keep their stored values.
            ComRole o = GetRoleByKey(Key);
            o.Name = Name;
            o.ShortName = ShortName;
            o.Code = Code;
            o.Summary = Summary;
            o.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            o.ModifyDate = DateTime.Now;
            o.Remark = "";
            int result = RoleDal.EntitiesAccessor.UpdateEntity(o);
            return result > 0;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>大于0成功 否则失败</returns>
        public bool DeleteRole(int Key)
        {
            ComRole o = GetRoleByKey(Key);
            // Deletion goes by the entity's primary key object, which is why the role is loaded
            // first.
            IEntityKey key = o.PrimaryKey;
            // ret is true only when no user has RoleKey equal to this Key; otherwise the delete is
            // skipped, result stays 0 and the method returns false.
            bool ret = UserDal.EntitiesAccessor.Query("RoleKey=@roleKey",RoleDal.Database.CreateParameter("@roleKey", Key)).Count > 0 ? false : true;
            int result = 0;
            if (ret)
            {
                result = RoleDal.EntitiesAccessor.DeleteEntity(key);
            }
            
            return result > 0;
        }

        /// <summary>
        /// 返回验证结果
        /// </summary>
        /// <param name="DBField">数据库字段名</param>
        /// <param name="Value">验证值</param>
        /// <returns>如果是编辑模式返回key,如果是添加返回-1</returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // The field name and value go straight to Query; the first match's Key is returned, or
            // -1 when nothing matches.
            IList<ComRole> items = RoleDal.EntitiesAccessor.Query(DBField, Value);
            if (items.Count > 0)
            {
                return items[0].Key;
            }
            return -1;
        }
        /// <summary>
        /// 修改时移动某节点
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="Sourse"></param>
        /// <returns></returns>
        public bool MoveNode(int Target, int Sourse)
        {
            // Swaps the Sort values of the two roles, e.g. target 3 and source 5 become 5 and 3;
            // any exception from a lookup or either update gives false, and the update counts are
            // not checked.
            try
            {
                ComRole targetObj = this.GetRoleByKey(Target);
                ComRole sourceObj = this.GetRoleByKey(Sourse);
                int temp = 0;
                temp = targetObj.Sort;
                targetObj.Sort = sourceObj.Sort;
                sourceObj.Sort = temp;
                RoleDal.EntitiesAccessor.UpdateEntity(targetObj);
                RoleDal.EntitiesAccessor.UpdateEntity(sourceObj);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
