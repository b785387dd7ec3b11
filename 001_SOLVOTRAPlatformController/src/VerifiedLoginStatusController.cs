/*
 * Base for controllers that may exist only while a user is logged in: both the constructor and the
 * static check throw InvalidOperationException unless PlatformContext reports LoginStatus.Logined.
 */
using System;
using SOLVOTRA.Platform.Data;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 逻辑处理基类
    /// </summary>
    public abstract class VerifiedLoginStatusController: BaseController
    {
        /// <summary>
        /// 初始化逻辑处理类型
        /// </summary>
        /// <exception cref="System.InvalidOperationException">不能初始化逻辑处理类型，当前未验证登录状态</exception>
        protected VerifiedLoginStatusController()
        {
            VerifyLoginStatus();
        }

        /// <summary>
        /// 验证登录状态
        /// </summary>
        protected static void VerifyLoginStatus()
        {
            // Any status other than Logined fails the check.
            if (PlatformContext.Current.LoginController.LoginStatus != LoginStatus.Logined)
            {
                throw new InvalidOperationException("不能初始化逻辑处理类型，当前未验证登录状态。");
            }
        }
    }
}
