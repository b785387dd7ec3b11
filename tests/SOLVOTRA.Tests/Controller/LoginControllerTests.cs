/*
 * Tests the captcha page and LoginController.Login against a fake web context and the seeded
 * database. Each login test first renders the captcha so that its code sits in the session under
 * loginVerifyCode, then submits that code with a login and a password. The users the tests need
 * are added once, with the password "pw" hashed by PasswordHash.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Tests.Support;
using SOLVOTRA.VerifyCode.ImageVerifyCode;
using Xunit;

namespace SOLVOTRA.Tests.Controller
{
    /// <summary>
    /// LoginController.Login through the real AccountDal on the seeded database, with the captcha
    /// page's code in the session.
    /// </summary>
    public class LoginControllerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestSite.Init runs before every test.
        /// </summary>
        public LoginControllerTests()
        {
            TestSite.Init();
        }

        /// <summary>A captcha page that sets its own size and length, as the site's VerifyCode page does.</summary>
        class SizedCaptcha : WebImageVerifyCodeHandler
        {
            /// <summary>
            /// Starts from the base parameters and overrides size and length; the test below checks
            /// that the PNG is 120 by 30 and that the code has 5 characters.
            /// </summary>
            protected override SOLVOTRA.VerifyCode.VerifyCodeParameter GetVerifyCodeParameter()
            {
                ImageVerifyCodeParameter result = (ImageVerifyCodeParameter)base.GetVerifyCodeParameter();
                result.ImageWidth = 120;
                result.ImageHeight = 30;
                result.TextLength = 5;
                return result;
            }
        }

        /// <summary>
        /// Uses the default handler, so the code length is whatever the base parameters give;
        /// callers only need the session value.
        /// </summary>
        static string ShowCaptcha(FakeWeb web)
        {
            new WebImageVerifyCodeHandler().ProcessRequest(web.Context);
            return (string)web.Session["loginVerifyCode"];
        }

        /// <summary>Adds a user with password "pw" once.</summary>
        static void EnsureUser(int key, string loginCode, bool isValid, bool isLocked)
        {
            var users = new EntityObjectAccessor<ComUser>();
            // Returns early when the key exists, so repeated runs and both theory cases reuse the
            // same rows.
            if (users.EntitiesAccessor.Query("Key", key).Count > 0) return;
            ComUser user = users.EntitiesAccessor.CreateEntity();
            user.Key = key;
            user.Code = user.LoginCode = user.Name = loginCode;
            user.IsValid = isValid;
            user.IsLocked = isLocked;
            users.EntitiesAccessor.AddEntity(user);
            var infos = new EntityObjectAccessor<ComUserSecInfo>();
            ComUserSecInfo info = infos.EntitiesAccessor.CreateEntity();
            info.UserKey = key;
            // Stored as a PasswordHash text, which AccountDal.VerifyLogin checks against the "pw"
            // that the tests submit.
            info.Password = SOLVOTRA.Utility.PasswordHash.Hash("pw");
            infos.EntitiesAccessor.AddEntity(info);
        }

        [Fact]
        public void CaptchaPage_WritesAPngOfTheCode_ThatCheckVerifyCodeAccepts()
        {
            FakeWeb web = new FakeWeb("VerifyCode.aspx");
            new SizedCaptcha().ProcessRequest(web.Context);
            byte[] png = web.ResponseBytes();
            string code = (string)web.Session["loginVerifyCode"];

            Assert.Equal("image/png", web.Context.Response.ContentType);
            using (Bitmap image = new Bitmap(new MemoryStream(png)))
            {
                Assert.Equal(new Size(120, 30), image.Size);
            }
            Assert.Equal(5, code.Length);
            // Together, the two assertions need the code to hold a letter that lower-casing
            // changes: an ignore-case comparison accepts the code and Ordinal refuses it.
            Assert.True(WebImageVerifyCodeHandler.CheckVerifyCode(code.ToLowerInvariant(), "loginVerifyCode", StringComparison.CurrentCultureIgnoreCase));
            Assert.False(WebImageVerifyCodeHandler.CheckVerifyCode(code.ToLowerInvariant(), "loginVerifyCode", StringComparison.Ordinal));
            Assert.False(WebImageVerifyCodeHandler.CheckVerifyCode(code, "otherKey", StringComparison.Ordinal));
        }

        [Theory]
        [InlineData("h4.invalid", VerifyLoginResult.AccountInvalid)]
        [InlineData("h4.locked", VerifyLoginResult.AccountLocked)]
        public void Login_Fails_AndLeavesOnlyTheCaptchaInTheSession(string loginCode, VerifyLoginResult expected)
        {
            EnsureUser(9401, "h4.invalid", false, false);
            EnsureUser(9402, "h4.locked", true, true);
            FakeWeb web = new FakeWeb("Login.aspx");
            string code = ShowCaptcha(web);
            LoginController login = new LoginController();

            Assert.Equal(expected, login.Login(loginCode, "pw", code));
            // The failed login must leave the session holding the captcha key and nothing else.
            Assert.Equal(new[] { "loginVerifyCode" }, web.Session.Keys.Cast<string>());
            Assert.Equal(LoginStatus.Unlogin, login.LoginStatus);
        }

        [Fact]
        public void Login_WithAWrongCaptcha_FailsOnTheCaptcha_BeforeThePasswordIsLookedAt()
        {
            FakeWeb web = new FakeWeb("Login.aspx");
            string code = ShowCaptcha(web);

            // Appending "x" spoils the captcha, and the result names the captcha rather than the
            // wrong password.
            Assert.Equal(VerifyLoginResult.VerifyCodeInvalid, new LoginController().Login("admin", "not the password", code + "x"));
        }
    }
}
