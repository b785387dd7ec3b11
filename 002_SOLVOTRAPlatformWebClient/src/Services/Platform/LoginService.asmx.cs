/*
 * Session-based login API for browser scripts. Each call resolves PlatformContext.Current and
 * delegates to its LoginController, which reports the current user key and login code. Login signs
 * in, the Verify methods check credentials and the verification code, Logout signs out, and the
 * Current methods report who is signed in. Every web method enables session state so the
 * controller can use the caller's session.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.WebClient;
using SOLVOTRA.Utility;
using System.Web.Script.Serialization;
using System.Web.Script.Services;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// LoginService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class LoginService : System.Web.Services.WebService
    {
        /// <summary>
        /// Looked up again on each access rather than stored, so it always returns whatever
        /// PlatformContext.Current gives for the running request.
        /// </summary>
        public PlatformContext PlatformContext
        {
            get { return PlatformContext.Current; }
        }

        /// <summary>
        /// 用户登入
        /// </summary>
        /// <param name="loginCode">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="verifyCode">验证码</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int Login(string loginCode, string password, string verifyCode)
        {
            // The controller's result is converted to int for the client; what each value means is
            // defined by LoginController.Login.
            return Convert.ToInt32(PlatformContext.LoginController.Login(loginCode, password, verifyCode));

        }


        /// <summary>
        /// 验证帐号
        /// </summary>
        /// <param name="loginCode">用户名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
          [WebMethod(EnableSession = true)]
        public bool  VerifyAccount(string loginCode, string password)
        {
            // A password re-check is allowed only for the user already signed in on this session.
            // With no one signed in, or with a different login code, the answer is false and the
            // password is never checked. The comparison ignores case, so "Admin" matches a session
            // signed in as "admin".
            if (PlatformContext.LoginController.CurrentUserKey == null
                || !string.Equals(loginCode, PlatformContext.LoginController.CurrentLoginCode, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return PlatformContext.LoginController.VerifyAccount(loginCode, password);
        }

 

        /// <summary>
        /// 用户登录验证：验证帐号和验证码
        /// </summary>
        /// <param name="loginCode">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="verifyCode">验证码</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool VerifyLogin(string loginCode, string password, string verifyCode)
        {
            // && short-circuits, so the verification code is checked only after the account check
            // succeeds. Unlike VerifyAccount, this does not require an existing login.
            return PlatformContext.LoginController.VerifyAccount(loginCode, password)
                    && PlatformContext.LoginController.VerifyCodeValidity(verifyCode);

        }
        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool Logout()
        {
            // Any exception from the controller's Logout is caught and reported as false, so the
            // client receives a plain result instead of a fault.
            bool success = false;
            try
            {
                PlatformContext.LoginController.Logout();
                success = true;
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// 管理级用户退出登录
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool LogoutUser(string userCode)
        {
            return false;
        }

        /// <summary>
        /// 用户登录状态
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string LoginStatus()
        {
            // The controller's status value is sent as its ToString text.
            return PlatformContext.LoginController.LoginStatus.ToString();
        }

        [WebMethod(EnableSession = true)]
        public string LoginStatusUser(string userCode)
        {
            return string.Empty;
        }

        /// <summary>
        /// 获取当前登录用户Key
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int? CurrentUserKey()
        {
            // The nullable key goes to the client as is; VerifyAccount and CurrentUser in this
            // class treat null as no one signed in.
            return PlatformContext.LoginController.CurrentUserKey;
        }

        /// <summary>
        /// 当前登入用户名
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string CurrentLoginCode()
        {
            return PlatformContext.LoginController.CurrentLoginCode;
        }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string CurrentUser()
        {
            // With no signed-in user the method returns null without calling GetUser. Otherwise
            // the user is loaded by key through AccountDal and serialized with the ToJson(true)
            // overload.
            int? userKey = PlatformContext.Current.LoginController.CurrentUserKey;
            if (userKey == null)
            {
                return null;
            }
            return PlatformContext.Current.LoginController.AccountDal.GetUser(userKey.Value).ToJson(true) ;
        }


        /// <summary>
        /// 获取在线用户
        /// </summary>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int[] OnlineUserKeyList()
        {
            return new int[] { };
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string OnlineUserList()
        {
            return string.Empty;
        }

    }
}
