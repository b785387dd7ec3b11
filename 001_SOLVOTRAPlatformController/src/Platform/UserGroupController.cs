/*
 * Manages user-group records through one lazily created ORM accessor, in the same shape as role
 * handling: listing, name-filtered paging, lookup by key, add, update, delete, duplicate lookup
 * and reordering. Writes load or create a group entity, set its fields and audit data, then return
 * whether the accessor reported more than zero affected rows. New groups take Key and Sort one
 * above the existing maxima, and MoveNode exchanges the Sort values of two groups. Unlike role
 * deletion, deleting a group runs no check against other records.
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
    public class UserGroupController : BaseController
    {
        /// <summary>
        /// Backing field for UserGroupDal; created on the first read and then reused by every
        /// method of this instance.
        /// </summary>
        private EntityObjectAccessor<ComUserGroup> userGroupDal;
        /// <summary>
        /// 用户组管理数据访问对象
        /// </summary>
        public EntityObjectAccessor<ComUserGroup> UserGroupDal
        {
            get
            {
                if (userGroupDal == null)
                {
                    userGroupDal = new EntityObjectAccessor<ComUserGroup>();
                }
                return userGroupDal;
            }
        }
        /// <summary>
        /// 获取所有用户组
        /// </summary>
        /// <returns></returns>
        public IList<ComUserGroup> GetAllUserGroup()
        {
            IList<ComUserGroup> list = UserGroupDal.EntitiesAccessor.QueryAll();
            return list;
        }

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <returns></returns>
        public EntityPagingData<ComUserGroup> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name is bound as @name between two % signs, so partial names match and an empty
            // string matches every non-null Name; pageSize is passed ahead of pageIndex.
            EntityPagingData<ComUserGroup> list = UserGroupDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, UserGroupDal.Database.CreateParameter("@name", name));
            return list;
        }

        /// <summary>
        /// 根据主键Key获取对象
        /// </summary>
        /// <param name="Key">主键</param>
        /// <returns></returns>
        public ComUserGroup GetUserGroupByKey(int Key)
        {
            // Loads the group whose Key column equals the argument; update, delete and move all
            // rely on it.
            return UserGroupDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="Code">编码</param>
        /// <param name="Summary">描述</param>
        /// <returns>大于0成功 否则失败</returns>
        public bool AddUserGroup(string Name, string ShortName, string Code, string Summary)
        {
            ComUserGroup o = UserGroupDal.EntitiesAccessor.CreateEntity();
            // Key is one above the current maximum, e.g. groups keyed 1 to 4 give the new group
            // Key 5.
            o.Key = Convert.ToInt32(UserGroupDal.GetMaxValue("Key")) + 1;//用户组编号

            o.Name = Name;
            o.ShortName = ShortName;
            o.Code = Code;
            // Sort uses the same max-plus-one rule, so the new group sorts last.
            o.Sort = Convert.ToInt32(UserGroupDal.GetMaxValue("Sort")) + 1;
            o.Summary = Summary;

            // The creator comes from the current login's user key; the creation time is also
            // written as ModifyDate.
            o.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            o.CreateDate = DateTime.Now;
            o.ModifyDate = DateTime.Now;
            o.Remark = "";
            int result = UserGroupDal.EntitiesAccessor.AddEntity(o);
            return result > 0;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns>大于0成功 否则失败</returns>
        public bool UpdateUserGroup(int Key, string Name, string ShortName, string Code, string Summary)
        {
            // Only the four editable text fields and the modify audit fields change; Key and Sort
            // stay as stored.
            ComUserGroup o = GetUserGroupByKey(Key);
            o.Name = Name;
            o.ShortName = ShortName;
            o.Code = Code;
            o.Summary = Summary;
            o.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            o.ModifyDate = DateTime.Now;
            o.Remark = "";
            int result = UserGroupDal.EntitiesAccessor.UpdateEntity(o);
            return result > 0;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>大于0成功 否则失败</returns>
        public bool DeleteUserGroup(int Key)
        {
            ComUserGroup o = GetUserGroupByKey(Key);
            IEntityKey key = o.PrimaryKey;
            // The group is deleted by its primary key object with no lookup of members first; the
            // result is true only when the accessor reports at least one affected row.
            int result = UserGroupDal.EntitiesAccessor.DeleteEntity(key);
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
            // Returns the Key of the first group matching the field and value, or -1 when there is
            // none.
            IList<ComUserGroup> items = UserGroupDal.EntitiesAccessor.Query(DBField, Value);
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
            // Exchanges Sort between the two groups, e.g. 2 and 6 become 6 and 2; any exception
            // yields false, while the update counts themselves are ignored.
            try
            {
                ComUserGroup targetObj = this.GetUserGroupByKey(Target); ;
                ComUserGroup sourceObj = this.GetUserGroupByKey(Sourse);
                int temp = 0;
                temp = targetObj.Sort;
                targetObj.Sort = sourceObj.Sort;
                sourceObj.Sort = temp;
                UserGroupDal.EntitiesAccessor.UpdateEntity(targetObj);
                UserGroupDal.EntitiesAccessor.UpdateEntity(sourceObj);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
