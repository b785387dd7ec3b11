/*
 * Provides a single global access point for platform-wide services: system configuration, the
 * login context, authorized menus, icons and account data access. Current lazily creates one
 * shared instance. Each service is also created on first read and then cached in a field of that
 * instance. Menus and icons come from their own GetInstance factories, while the other services
 * are constructed directly. Other controllers read the current user's key through
 * PlatformContext.Current.LoginController.
 */
using SOLVOTRA.Platform.Controller.Menus;
using SOLVOTRA.Platform.Controller.Shared;
using SOLVOTRA.Platform.Data.Account;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 系统通用全局访问类。
    /// </summary>
    public class PlatformContext
    {
        /// <summary>
        /// Stays null until Current is first read.
        /// </summary>
        static PlatformContext current;
        SystemConfiguration systemConfiguration;
        LoginController loginController;
        AuthMenusController authMenusController;
        IconController iconController;
        AccountDal accountDal;
        /// <summary>
        /// 获取当前系统上下文访问对象，如果调用者没有实例化过，将会自动实例化。
        /// </summary>
        public static PlatformContext Current
        {
            // Creates the shared instance on first access and returns the same object on every
            // later read.
            get
            {
                if (current == null)
                {
                    current = new PlatformContext();
                }
                return current;
            }
        }

        /// <summary>
        /// 实例化PlatformContext类。
        /// </summary>
        public PlatformContext()
        {

        }

        /// <summary>
        /// 获取系统设置管理类。
        /// </summary>
        public SystemConfiguration SystemConfiguration
        {
            get
            {
                if (systemConfiguration == null)
                {
                    systemConfiguration = new SystemConfiguration();
                }
                return systemConfiguration;
            }
        }

        /// <summary>
        /// 获取登录用户上下文管理类。
        /// </summary>
        public LoginController LoginController
        {
            // The login controller is cached here, so every caller that goes through Current sees
            // the same login context object.
            get
            {
                if (loginController == null)
                {
                    loginController = new LoginController();
                }
                return loginController;
            }
        }

        /// <summary>
        /// 「只读」获取全局授权菜单控制对象。
        /// </summary>
        public AuthMenusController AuthMenusController
        {
            get
            {
                if (authMenusController == null)
                {
                    // Obtained from the type's own GetInstance factory, not from a constructor,
                    // and cached after the first call.
                    authMenusController = AuthMenusController.GetInstance();
                }
                return authMenusController;
            }
        }

        /// <summary>
        /// 「只读」获取全局图标控制对象。
        /// </summary>
        public IconController IconController
        {
            get 
            {
                if (iconController == null)
                {
                    // Like the menu controller, this one comes from IconController.GetInstance and
                    // is kept for later reads.
                    iconController = IconController.GetInstance();
                }
                return iconController;
            }
        }

        /// <summary>
        /// 「只读」获取全局用户账号数据操作对象。
        /// </summary>
        public AccountDal AccountDal
        {
            get 
            {
                if (accountDal == null)
                {
                    // Created on first access and reused for the life of this context instance.
                    accountDal = new AccountDal();
                }
                return accountDal; 
            }
        }
    }
}
