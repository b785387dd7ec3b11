/*
 * Supplies the key under which the login verification code is stored, filling in a fixed default
 * string the first time the property is read.
 */
namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 系统平台配置
    /// </summary>
    public class SystemConfiguration
    {
        private string loginVerifyCodeKey;

        /// <summary>
        /// 登录验证码Key
        /// </summary>
        public string LoginVerifyCodeKey
        {
            get
            {
                if (this.loginVerifyCodeKey == null)
                {
                    this.loginVerifyCodeKey = "loginVerifyCode";
                }
                return this.loginVerifyCodeKey;
            }
        }
    }
}
