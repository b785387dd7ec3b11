/*
 * Answers which menu views a user or role may see, always by resolving a role key and asking
 * RoleMenuDal for that role's menus. Entry points differ only in where the role key comes from. It
 * is either the logged-in user in PlatformContext.Current.LoginController, or a user key looked up
 * through AccountDal. One shared instance is handed out by GetInstance, which checks login status
 * on every call. No per-user data is kept on the object, and each method reads the current user
 * when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Menus;
using SOLVOTRA.Platform.Data.ViewModel;

namespace SOLVOTRA.Platform.Controller.Menus
{
    /// <summary>
    /// 获取授权给当前登录的用户、当前角色或指定用户相关角色的菜单信息控制器
    /// </summary>
    public class AuthMenusController : VerifiedLoginStatusController
    {
        #region DAL
        /// <summary>
        /// NonSerialized excludes the field from runtime serialization; because the getter checks
        /// for null, a deserialized instance builds a new RoleMenuDal on first use.
        /// </summary>
        [NonSerialized]
        private RoleMenuDal roleMenuDal;
        public RoleMenuDal RoleMenuDal
        {
            get
            {
                if (this.roleMenuDal == null)
                {
                    this.roleMenuDal = new RoleMenuDal();
                }
                return this.roleMenuDal;
            }
        }

        /// <summary>
        /// Lazily created and excluded from serialization in the same way as RoleMenuDal.
        /// </summary>
        [NonSerialized]
        private UserMenuDal userMenuDal;
        public UserMenuDal UserMenuDal
        {
            get
            {
                if (this.userMenuDal == null)
                {
                    this.userMenuDal = new UserMenuDal();
                }
                return this.userMenuDal;
            }
        }
        #endregion

        /// <summary>
        /// 单例模式实例
        /// </summary>
        private static AuthMenusController instance = null;

        /// <summary>
        /// 获取唯一的实例
        /// </summary>
        /// <returns></returns>
        public static AuthMenusController GetInstance()
        {
            // Login status is checked on every call before the shared instance is returned, not
            // only when it is first created.
            VerifyLoginStatus();

            // Created once and then shared by all callers through the static field.
            if (instance == null)
            {
                instance = new AuthMenusController();
            }
            return instance;
        }

        /// <summary>
        /// 获取授权给当前登录的用户的菜单（枚举菜单）
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentUserRootMenusWithRoleMenus()
        {
            // CurrentUserKey is converted to int, so it must hold a numeric value.
            int userKey = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            return this.GetUserRootMenusWithRoleMenus(userKey);
        }

        /// <summary>
        /// 获取授权给指定用户相关角色的菜单（枚举菜单）
        /// </summary>
        /// <param name="userKey"></param>
        /// <returns></returns>
        public IList<SysMenuView> GetUserRootMenusWithRoleMenus(int userKey)
        {            
            // Both lists below come from this same role: GetUserRootMenuViews looks up the user's
            // RoleKey again and returns that role's root menus.
            int roleKey = PlatformContext.Current.AccountDal.GetUser(userKey).RoleKey;

            IList<SysMenuView> userMenusViews = this.GetUserRootMenuViews(userKey);
            IList<SysMenuView> roleMenusViews = this.GetRoleRootMenuViews(roleKey);

            // Contains uses SysMenuView equality, so a role menu equal to one already present is
            // skipped; the rest are appended to the first list, which is the one returned.
            foreach (SysMenuView rmView in roleMenusViews)
            {
                if (!userMenusViews.Contains(rmView))
                {
                    userMenusViews.Add(rmView);
                }
            }

            return userMenusViews;
        }

        /// <summary>
        /// 获取授权给当前登录用户和角色的菜单（根据菜单标识信息）
        /// </summary>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        public SysMenuView GetCurrentUserMenuView(Int32 menuKey)
        {
            // Only the logged-in user's role is used, so the result is the role menu matching
            // menuKey, the same as GetCurrentRoleMenuView.
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuView(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给当前登录角色的菜单（根据菜单标识信息）
        /// </summary>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        public SysMenuView GetCurrentRoleMenuView(Int32 menuKey)
        {
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuView(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给指定用户和相关角色的菜单（根据菜单标识信息）
        /// </summary>
        /// <param name="userKey"></param>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        public SysMenuView GetUserMenuView(int userKey, Int32 menuKey)
        {
            // AccountDal.GetUser only supplies the user's RoleKey; the user key itself plays no
            // part in the menu lookup.
            int roleKey = PlatformContext.Current.AccountDal.GetUser(userKey).RoleKey;
            return this.GetRoleMenuView(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给指定角色的菜单（根据菜单标识信息）
        /// </summary>
        /// <param name="roleKey"></param>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        public SysMenuView GetRoleMenuView(int roleKey, Int32 menuKey)
        {
            // Every single-menu lookup in this class ends here, in RoleMenuDal.GetMenuView.
            return RoleMenuDal.GetMenuView(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给当前登录角色的菜单（枚举菜单）
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentRoleRootMenuViews()
        {
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleRootMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给当前登录的用户的菜单（枚举菜单）
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentUserRootMenuViews()
        {
            // The role here comes from AccountDal.GetUser on the current user key, whereas
            // GetCurrentRoleRootMenuViews reads CurrentUser.RoleKey directly.
            return this.GetUserRootMenuViews(Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey));
        }

        /// <summary>
        /// 获取授权给指定用户相关角色的菜单（枚举菜单）
        /// </summary>
        /// <param name="userKey"></param>
        /// <returns></returns>
        public IList<SysMenuView> GetUserRootMenuViews(int userKey)
        {
            // Root menus follow from the user's role alone, found through AccountDal.GetUser.
            int roleKey = PlatformContext.Current.AccountDal.GetUser(userKey).RoleKey;
            return this.GetRoleRootMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给指定角色的菜单（枚举菜单）
        /// </summary>
        /// <param name="roleKey"></param>
        /// <returns></returns>
        public IList<SysMenuView> GetRoleRootMenuViews(int roleKey)
        {
            // Every root-menu lookup in this class ends here, in RoleMenuDal.GetRootMenuViews.
            return RoleMenuDal.GetRootMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentUserMenuViews()
        {
            // Uses the logged-in user's role, so this returns the same list as
            // GetCurrentRoleMenuViews.
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentUserMenuViews(Int32 menuKey)
        {
            // The role and menuKey are forwarded to RoleMenuDal.GetMenuViews; how menuKey narrows
            // the list is decided there.
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuViews(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentRoleMenuViews()
        {
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给指定菜单标记信息的角色菜单
        /// </summary>
        /// <param name="menuKey"></param>
        /// <returns></returns>
        public IList<SysMenuView> GetCurrentRoleMenuViews(Int32 menuKey)
        {
            int roleKey = PlatformContext.Current.LoginController.CurrentUser.RoleKey;
            return this.GetRoleMenuViews(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给指定用户相关角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetUserMenuViews(int userKey)
        {
            // As with the single-menu lookups, the user only supplies a RoleKey.
            int roleKey = PlatformContext.Current.AccountDal.GetUser(userKey).RoleKey;
            return this.GetRoleMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给指定用户和菜单的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetUserMenuViews(int userKey, Int32 menuKey)
        {
            int roleKey = PlatformContext.Current.AccountDal.GetUser(userKey).RoleKey;
            return this.GetRoleMenuViews(roleKey, menuKey);
        }

        /// <summary>
        /// 获取授权给指定角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetRoleMenuViews(int roleKey)
        {
            // The role-wide menu lists for all the callers above come from
            // RoleMenuDal.GetMenuViews.
            return RoleMenuDal.GetMenuViews(roleKey);
        }

        /// <summary>
        /// 获取授权给指定角色的菜单
        /// </summary>
        /// <returns></returns>
        public IList<SysMenuView> GetRoleMenuViews(int roleKey, Int32 menuKey)
        {
            // Same source as the one-argument overload, with menuKey passed through.
            return RoleMenuDal.GetMenuViews(roleKey, menuKey);
        }
    }
}
