using System.Web;
using System.Web.Caching;

using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;


namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 登录状态枚举
    /// </summary>
    public enum LoginStatus
    {
        /// <summary>
        /// 用户未登录
        /// </summary>
        Unlogin = 0,
        /// <summary>
        /// 用户已登录
        /// </summary>
        Logined = 1,
        /// <summary>
        /// 用户已登出
        /// </summary>
        Logout = 2
    }

    /// <summary>
    /// 用户登录验证结果枚举
    /// </summary>
    public enum VerifyLoginResult
    {
        /// <summary>
        /// 验证成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 验证凭据无效
        /// </summary>
        CertificateInvaild = 1,
        /// <summary>
        /// 验证码无效
        /// </summary>
        VerifyCodeInvalid = 2,
        /// <summary>
        /// 登录账号无效
        /// </summary>
        LoginCodeInvaild = 3,
        /// <summary>
        /// 密码无效
        /// </summary>
        PasswordInvaild = 4,
        /// <summary>
        /// 用户无效
        /// </summary>
        AccountInvalid = 5,
        /// <summary>
        /// 用户被锁定
        /// </summary>
        AccountLocked = 6
    }
}
