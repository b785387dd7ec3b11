/*
 * Manages platform user accounts: paged searches by name and optionally by role, add, update,
 * delete, password reset, and a check for an existing value in one field. Adding and deleting a
 * user involve the user row plus the security info and workspace data handled by
 * SecurityInfoController and WorkSpaceController, reached through
 * PlatformControllerContext.Current. Add writes the user row first and those extras after it.
 * Delete removes the extras first and the row last. A failing step ends the sequence with false
 * and does not undo the steps already done.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

//平台引用
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Platform
{
    public class UserController:BaseController
    {
        #region 定义持久化类对象
        // Data Persistent Object
        private EntityObjectAccessor<ComUser> userDal;
        /// <summary>
        /// Created on first read and reused for this controller instance.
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
        #endregion

        public IList<ComUser> GetAllUser()
        {
            return UserDal.EntitiesAccessor.QueryAll();
        }

        //用户管理，查询用户姓名，以姓名为条件，生成分页数据
        public EntityPagingData<ComUser> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            EntityPagingData<ComUser> c = UserDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' "
                , pageSize, pageIndex, orderby, UserDal.Database.CreateParameter("@name", name));
            return c;
        }
        public EntityPagingData<ComUser> GetPagingData(int pageIndex, int pageSize, string orderby, string name,int RoleKey)
        {
            // A RoleKey of -1 turns off the role filter, because @role = -1 is then true for every
            // row. For example, 5 keeps only users whose RoleKey is 5. The name is matched as a
            // substring.
            EntityPagingData<ComUser> c = UserDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' and (RoleKey = @role OR @role = -1 )"
                , pageSize, pageIndex, orderby, UserDal.Database.CreateParameter("@name", name), UserDal.Database.CreateParameter("@role", RoleKey));
            return c;
        }
        public ComUser GetUserByKey(int key)
        {
            return UserDal.CreateEntity("Key", key);
        }

        //项目管理-添加用户,OK
        public bool AddUser(
                            string Code,            //用户编码
                            string LoginCode,       //登录编码
                            string Name,            //用户姓名
                            int UserGroupKey,       //用户组Key
                            int RoleKey,            //角色Key
                            int DepartmentKey,      //部门主键
                            int IsValid,            //是否合法，0-非法，1-合法
                            int IsLocked
            )
        {
            ComUser user = UserDal.EntitiesAccessor.CreateEntity();
            // The new key is the current maximum plus one, so 17 gives 18. It is kept in userkey
            // because the security and workspace steps need it after the insert.
            int userkey = Convert.ToInt32(UserDal.GetMaxValue("Key")) + 1;
            user.Key = userkey;
            user.Code = Code;
            user.LoginCode = LoginCode;
            user.Name = Name;
            user.UserGroupKey = UserGroupKey;
            user.RoleKey = RoleKey;
            user.DepartmentKey = DepartmentKey;
            user.LoginDate = DateTime.Now;
            // Only exactly 1 means valid, or locked below; any other value, such as 2, counts as
            // false.
            user.IsValid = (IsValid == 1 ? true : false);
            // A locked user records who locked it. An unlocked user still gets a LockDate but no
            // LockUser.
            if (IsLocked == 1)
            {
                user.IsLocked = true;
                user.LockUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                user.LockDate = DateTime.Now;
            }
            else
            {
                user.IsLocked = false;
                user.LockDate = DateTime.Now;
            }
            user.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            user.CreateDate = DateTime.Now;
            user.ModifyDate = DateTime.Now;
            user.Remark = "";
            int n = UserDal.EntitiesAccessor.AddEntity(user);
            if (n > 0)//用户添加成功
            {
                // Runs only if the insert affected a row. If this step or the workspace step
                // fails, the user row already written stays, and the method returns false.
                if (PlatformControllerContext.Current.SecurityInfoController.AddUserSecurityInfo(userkey, LoginCode))//添加用户安全信息，初始密码为登录编码
                {
                    if (PlatformControllerContext.Current.WorkSpaceController.InitUserWorkSpaceCols(userkey,3))//初始化用户工作空间
                        return true;
                }
            }
            return false;
        }

        //项目管理-修改用户，OK
        public bool UpdateUser(
                                int Key,                //用户key
                                string Code,            //用户编码
                                string LoginCode,       //登录编码
                                string Name,            //用户姓名
                                int UserGroupKey,       //用户组Key
                                int RoleKey,            //角色Key
                                int DepartmentKey,      //部门主键
                                int IsValid,            //是否合法，0-非法，1-合法
                                int IsLocked
            )
        {
            // Loads the stored row, so Key, CreateUser, CreateDate and LoginDate keep their
            // values.
            ComUser user = GetUserByKey(Key);
            user.Code = Code;
            user.LoginCode = LoginCode;
            user.Name = Name;
            user.UserGroupKey = UserGroupKey;
            user.RoleKey = RoleKey;
            user.DepartmentKey = DepartmentKey;
            user.IsValid = (IsValid == 1 ? true : false);
            // Unlocking changes only IsLocked; LockUser and LockDate keep whatever they held.
            if (IsLocked == 1)
            {
                user.IsLocked = true;
                user.LockUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                user.LockDate = DateTime.Now;
            }
            else
                user.IsLocked = false;
            user.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            user.ModifyDate = DateTime.Now;
            // Remark is overwritten on every update, so any stored remark is replaced.
            user.Remark = "";
            int n = UserDal.EntitiesAccessor.UpdateEntity(user);
            return n > 0;
        }

        //用户管理-删除用户，OK
        public bool DeleteUser(string Keys)
        {
            // Handles the comma list as DeleteCustomer does: empty entries are dropped, and the
            // result is true only if every key is deleted, which includes an empty list.
            string[] arr = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int v = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                bool sucesss = DeleteUser(Convert.ToInt32(arr[i]));
                if(sucesss)
                    v++;
            }
            return v == arr.Length;
        }
        //用户管理-删除用户，OK
        public bool DeleteUser(int Key)
        {
            try
            {
                // Dependents go first: security info, then portal config. The user row is deleted
                // only when both succeed.
                if (PlatformControllerContext.Current.SecurityInfoController.DeleteUserSecurityInfo(Key))//删除用户安全信息
                {
                    if (PlatformControllerContext.Current.WorkSpaceController.DeleteUserPortalConfig(Key))//删除用户门户配置
                    {
                        ComUser user = GetUserByKey(Key);
                        IEntityKey pk = user.PrimaryKey;
                        int n = UserDal.EntitiesAccessor.DeleteEntity(pk);
                        return n > 0;
                    }
                }
            }
            catch(Exception)
            {
                // Any exception from these steps, including from loading the user, becomes false;
                // steps finished before it stay done.
                return false;
            }
            return false;
        }
        #region 辅助方法
        public List<int> GetUserKeyByRoleKey(int RoleKey)
        {
            // Matches the RoleKey column and copies each user's Key in the order the query returns
            // them; no match gives an empty list.
            IList<ComUser> ulist = UserDal.EntitiesAccessor.Query("RoleKey", RoleKey);
            List<int> UserKeys = new List<int>();
            for (int i = 0; i < ulist.Count; i++)
            {
                UserKeys.Add(ulist[i].Key);
            }
            return UserKeys;
        }
        public bool ResetUserPassword(int Key)
        {
            ComUser user = GetUserByKey(Key);
            // Sets the password back to the user's current LoginCode, the same value AddUser
            // passes when creating the security info.
            return PlatformControllerContext.Current.SecurityInfoController.SetUserPassword(Key, user.LoginCode);
        }
        //验证用户编码(LoginCode),OK
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to search; returns the first match's Key, or -1 when there
            // is none.
            IList<ComUser> userlist = this.UserDal.EntitiesAccessor.Query(DBField, Value);
            if (userlist.Count > 0)
            {
                return userlist[0].Key;
            }
            else
                return -1;
        }
        #endregion
    }
}
