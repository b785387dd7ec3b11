/*
 * Handles sign-in and sign-out for a web user and keeps the signed-in state in the ASP.NET
 * session. The public Login overloads check the captcha, the password, and the account's valid and
 * locked flags through the shared AccountDal. On success they call the protected Login, which
 * saves the login date on the user record and then writes the user key, login code, login time and
 * status into session entries. The session-backed properties read those entries back and return
 * null or Unlogin when an entry is absent. Every session access goes through HttpContext.Current,
 * so these members need a live request with session state.
 */
using System;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Platform.Data.Account;
using SOLVOTRA.Utility;
using System.Web;
using System.Web.Security;
using SOLVOTRA.VerifyCode.ImageVerifyCode;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 登录控制器。
    /// </summary>
    public class LoginController
    {
        /// <summary>
        /// Cached reference to the platform-wide account data access object, filled on first use.
        /// </summary>
        private AccountDal accountDal;
        public AccountDal AccountDal
        {
            get
            {
                if (accountDal == null)
                {
                    // Taken from PlatformContext.Current rather than created here, so this
                    // controller shares the account accessor held by the platform context.
                    accountDal = PlatformContext.Current.AccountDal;
                }
                return accountDal;
            }
        }

        /// <summary>
        /// 登录。
        /// </summary>
        /// <param name="loginCode">登录账号。</param>
        /// <param name="password">登录密码。</param>
        /// <param name="verifyCode">验证码。</param>
        /// <returns>
        /// 登录返回结果。
        /// 成功（Success），证证无效（CertificateInvaild），验证码无效（VerifyCodeInvalid），
        /// 账号失效（AccountInvalid），账号锁定（AccountLocked）
        /// </returns>
        public VerifyLoginResult Login(string loginCode, string password, string verifyCode)
        {
            // Checks run in a fixed order: captcha, then password, then whether the account is
            // valid, then whether it is locked. The first failure decides the result, and session
            // state is written only when every check passes.
            // The captcha is checked against the session entry named by the configured login
            // verify code key, compared case-insensitively.
            string verifyCodeId = PlatformContext.Current.SystemConfiguration.LoginVerifyCodeKey;
            // When the captcha passes, CertificateInvaild serves as the provisional result, so a
            // wrong password leaves it as the answer. For example, a correct captcha with a wrong
            // password returns CertificateInvaild, while a wrong captcha returns VerifyCodeInvalid
            // without checking the password at all.
            VerifyLoginResult result = VerifyCodeValidity(verifyCode, verifyCodeId) ? VerifyLoginResult.CertificateInvaild : VerifyLoginResult.VerifyCodeInvalid;
            if (result == VerifyLoginResult.CertificateInvaild && AccountDal.VerifyLogin(loginCode, password))
            {
                // The protected Login reads the user again by key, so a successful sign-in loads
                // the user record twice.
                ComUser user = AccountDal.GetUser(loginCode);
                result = user.IsValid ? VerifyLoginResult.Success : VerifyLoginResult.AccountInvalid;
                if (result == VerifyLoginResult.Success)
                {
                    result = user.IsLocked ? VerifyLoginResult.AccountLocked : VerifyLoginResult.Success;
                    if (result == VerifyLoginResult.Success)
                    {
                        Login(user.Key, loginCode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 登录。
        /// </summary>
        /// <param name="key">用户编码。</param>
        /// <param name="password">登录密码。</param>
        /// <param name="verifyCode">验证码。</param>
        /// <returns>
        /// 登录返回结果。
        /// 成功（Success），证证无效（CertificateInvaild），验证码无效（VerifyCodeInvalid），
        /// 账号失效（AccountInvalid），账号锁定（AccountLocked）
        /// </returns>
        public VerifyLoginResult Login(int key, string password, string verifyCode)
        {
            // Runs the same sequence of checks as the login-code overload, but identifies the
            // account by its user key.
            string verifyCodeId = PlatformContext.Current.SystemConfiguration.LoginVerifyCodeKey;
            VerifyLoginResult result = VerifyCodeValidity(verifyCode, verifyCodeId) ? VerifyLoginResult.CertificateInvaild : VerifyLoginResult.VerifyCodeInvalid;
            if (result == VerifyLoginResult.CertificateInvaild && AccountDal.VerifyLogin(key, password))
            {
                ComUser user = AccountDal.GetUser(key);
                result = user.IsValid ? VerifyLoginResult.Success : VerifyLoginResult.AccountInvalid;
                if (result == VerifyLoginResult.Success)
                {
                    result = user.IsLocked ? VerifyLoginResult.AccountLocked : VerifyLoginResult.Success;
                    if (result == VerifyLoginResult.Success)
                    {
                        // This path calls the one-argument Login, so the session's login code is
                        // stored as null and CurrentLoginCode returns null afterwards.
                        Login(key);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 登出。
        /// </summary>
        public void Logout()
        {
            // Clear empties the entries immediately, and Abandon ends the session once the request
            // finishes.
            HttpContext.Current.Session.Clear();
            HttpContext.Current.Session.Abandon();
            // This write goes into the session being abandoned. The rest of the current request
            // sees Logout, while later requests start with a fresh session and read Unlogin.
            LoginStatus = LoginStatus.Logout;
        }

        /// <summary>
        /// 验证登录账户的有效性
        /// </summary>
        /// <param name="loginCode">登录账户。</param>
        /// <param name="password">登录密码。</param>
        /// <returns></returns>
        public bool VerifyAccount(string loginCode, string password)
        {
            return AccountDal.VerifyLogin(loginCode, password);
        }

        /// <summary>
        /// 验证登录账户的有效性
        /// </summary>
        /// <param name="key">用户编码。</param>
        /// <param name="password">登录密码。</param>
        /// <returns></returns>
        public bool VerifyAccount(int key, string password)
        {
            return AccountDal.VerifyLogin(key, password);
        }

        /// <summary>
        /// 验证安全码的有效性。
        /// </summary>
        /// <param name="verifyCode">验证码。</param>
        /// <param name="verifyCodeKey">验证码ID。</param>
        public bool VerifyCodeValidity(string verifyCode, string verifyCodeKey)
        {
            // The comparison ignores case under the current culture, so "aB3d" matches a stored
            // "AB3D".
            return WebImageVerifyCodeHandler.CheckVerifyCode(verifyCode, verifyCodeKey, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 验证安全码的有效性。
        /// </summary>
        /// <param name="verifyCode">验证码。</param>
        public bool VerifyCodeValidity(string verifyCode)
        {
            // Uses the same configured key as the Login overloads, so it checks the login page's
            // captcha.
            string verifyCodeKey = PlatformContext.Current.SystemConfiguration.LoginVerifyCodeKey;
            return WebImageVerifyCodeHandler.CheckVerifyCode(verifyCode, verifyCodeKey, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 登录（状态主机）。
        /// </summary>
        /// <param name="key">用户编码。</param>
        protected void Login(int key)
        {
            Login(key, null);
        }

        /// <summary>
        /// 登录（状态主机）。
        /// </summary>
        /// <param name="key">用户编码。</param>
        /// <param name="loginCode">登录账号。</param>
        protected void Login(int key, string loginCode)
        {
            //登录记录
            ComUser user = AccountDal.GetUser(key);
            // The login date is saved to the user record before any session value is written. If
            // Save throws, the session is left untouched and the user stays signed out.
            user.LoginDate = DateTime.Now;
            user.Save();

            //登录状态
            this.CurrentUserKey = key;
            this.CurrentLoginCode = loginCode;
            this.LoginTime = DateTime.Now;
            // The status is written last, after the key, login code and time are already in the
            // session.
            this.LoginStatus = LoginStatus.Logined;
        }

        /// <summary>
        /// 状态机中当前用户的主机编码。
        /// </summary>
        public int? CurrentUserKey
        {
            get
            {
                int? result = null;
                // Returns null when no user key is stored, for instance before login or after
                // Logout has cleared the session.
                object obj = HttpContext.Current.Session["userKey"];
                if (obj != null)
                {
                    result = Convert.ToInt32(obj);
                }
                return result;
            }

            set
            {
                HttpContext.Current.Session["userKey"] = value;
            }
        }

        /// <summary>
        /// 状态机中当前用户的ID。
        /// </summary>
        public string CurrentLoginCode
        {
            get
            {
                string result = null;
                object obj = HttpContext.Current.Session["loginCode"];
                if (obj != null)
                {
                    result = Convert.ToString(obj);
                }
                return result;
            }
            set

            {
                HttpContext.Current.Session["loginCode"] = value;
            }
        }

        /// <summary>
        /// 状态机中记录的当前用户的登录时间。
        /// </summary>
        public DateTime? LoginTime
        {
            get
            {
                DateTime? result = null;
                object obj = HttpContext.Current.Session["loginTime"];
                if (obj != null)
                {
                    result = Convert.ToDateTime(obj);
                }
                return result;
            }
            set
            {
                HttpContext.Current.Session["loginTime"] = value;
            }
        }

        /// <summary>
        /// 状态机中的当前用户。
        /// </summary>
        public ComUserView CurrentUser
        {
            get
            {
                // Queries AccountDal on every read instead of caching, so each access returns the
                // user's currently stored data.
                if (CurrentUserKey == null)
                    return null;
                return AccountDal.GetUser((int)CurrentUserKey);
            }
        }

        /// <summary>
        /// 状态机中当前有关当前用户的登录状态。
        /// </summary>
        public LoginStatus LoginStatus
        {
            get
            {
                // Defaults to Unlogin when the session holds no status entry.
                LoginStatus result = LoginStatus.Unlogin;
                object obj = HttpContext.Current.Session["loginStatus"];
                if (obj != null)
                {
                    // Unboxing to LoginStatus works because the setter stores the enum value
                    // itself under this session entry.
                    result = (LoginStatus)obj;
                }
                return result;
            }
            set

            {
                HttpContext.Current.Session["loginStatus"] = value;
            }
        }
    }
}
