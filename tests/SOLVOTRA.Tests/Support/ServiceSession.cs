// Shared helpers of the WebClient job tests: logging in as the login page does (the captcha page keeps
// its code in the session), reading the services' JSON answers, and downloading a stored file.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using SOLVOTRA.Platform.WebClient.Services.Platform;
using SOLVOTRA.Platform.WebClient.Services.Project;
using CaptchaPage = SOLVOTRA.Platform.WebClient.Services.Platform.VerifyCode;

namespace SOLVOTRA.Tests.Support
{
    public static class ServiceSession
    {
        public static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        /// <summary>Shows the captcha page on web and returns the code it keeps in the session.</summary>
        public static string ShowCaptcha(FakeWeb web)
        {
            new CaptchaPage().ProcessRequest(web.Context);
            return (string)web.Session["loginVerifyCode"];
        }

        /// <summary>LoginService.Login with the session's captcha on web (default: a new main-page request); 0 = logged in.</summary>
        public static int LogIn(string loginCode = "admin", string password = "admin123", FakeWeb web = null)
        {
            string code = ShowCaptcha(web ?? new FakeWeb("MainForm.aspx"));
            return new LoginService().Login(loginCode, password, code);
        }

        public static Dictionary<string, object> Obj(string text) => Json.Deserialize<Dictionary<string, object>>(text);

        /// <summary>The objects of a list answer.</summary>
        public static List<Dictionary<string, object>> List(string text) =>
            Json.Deserialize<ArrayList>(text).Cast<Dictionary<string, object>>().ToList();

        /// <summary>The rows of a paged {total, rows} answer.</summary>
        public static List<Dictionary<string, object>> Rows(string paged) =>
            ((ArrayList)Obj(paged)["rows"]).Cast<Dictionary<string, object>>().ToList();

        /// <summary>The bytes DocumentService.DownLoadFile sends for fileKey.</summary>
        public static byte[] Download(int fileKey)
        {
            FakeWeb web = new FakeWeb("Services/Project/DocumentService.asmx", "FileKey=" + fileKey);
            try { new DocumentService().DownLoadFile(); } catch (ThreadAbortException) { Thread.ResetAbort(); }
            return web.ResponseBytes();
        }
    }
}
