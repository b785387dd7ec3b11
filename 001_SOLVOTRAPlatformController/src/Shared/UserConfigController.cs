/*
 * Hands out one shared UserConfigController, and through it a lazily created user-configuration
 * data accessor; every GetInstance call first checks that a user is logged in.
 */
using System.Data.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Shared
{
    /// <summary>
    /// 用户配置控制类
    /// </summary>
    public class UserConfigController : VerifiedLoginStatusController
    {
        /// <summary>
        /// Static, so once created, one instance is shared by all callers in the application
        /// domain.
        /// </summary>
        private static UserConfigController instance;
        private Data.Shared.ComUserConfigDal comUserConfigDal;

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns>实例</returns>
        public static UserConfigController GetInstance()
        {
            // Checked on every call, not only at creation, so the cached instance is refused while
            // nobody is logged in; the constructor repeats the check.
            VerifiedLoginStatusController.VerifyLoginStatus();
            if (instance == null)
            {
                instance = new UserConfigController();
            }
            return instance;
        }

        /// <summary>
        /// 数据访问
        /// </summary>
        public Data.Shared.ComUserConfigDal ComUserConfigDal
        {
            get
            {
                if (comUserConfigDal == null)
                {
                    comUserConfigDal = new Data.Shared.ComUserConfigDal();
                }
                return comUserConfigDal;
            }
        }
    }
}
