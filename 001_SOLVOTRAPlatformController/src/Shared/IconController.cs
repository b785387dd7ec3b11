/*
 * Hands out one shared icon controller, checking login status every time it is requested, and
 * reads icon rows through an IconDal created on first use, either one row by key or all rows.
 */
using System.Collections.Generic;
using SOLVOTRA.Platform.Data.Shared;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;

namespace SOLVOTRA.Platform.Controller.Shared
{
    public class IconController : VerifiedLoginStatusController
    {
        /// <summary>
        /// Process-wide instance shared by every caller of GetInstance, created on the first call.
        /// </summary>
        private static IconController instance;

        public static IconController GetInstance()
        {
            // The login check runs on every call, before the cached instance is returned.
            VerifiedLoginStatusController.VerifyLoginStatus();
            if (instance == null)
            {
                instance = new IconController();
            }
            return instance;
        }

        private IconDal iconDal;
        
        /// <summary>
        /// Gets the icon dal.
        /// </summary>
        /// <value>
        /// The icon dal.
        /// </value>
        public IconDal IconDal
        {
            get
            {
                if (iconDal == null)
                {
                    iconDal = new IconDal();
                }
                return iconDal;
            }
        }

        #region 方法

        /// <summary>
        /// 根据KEY号获取图标信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ComIcon GetIcon(int key)
        {
            // Looks up the icon whose Key column equals key.
            return IconDal.CreateEntity("Key", key);
        }
        /// <summary>
        /// 获取所有的图标列表
        /// </summary>
        /// <returns></returns>
        public IList<ComIcon> GetAllIcon()
        {
            return IconDal.EntitiesAccessor.QueryAll();
        }
        #endregion
    }
}
