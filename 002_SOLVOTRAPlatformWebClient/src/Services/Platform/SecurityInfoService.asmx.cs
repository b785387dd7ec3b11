/*
 * Lets client script read and change a user's security settings: password, ID card number, email
 * and three protection questions. All calls forward to
 * PlatformControllerContext.Current.SecurityInfoController; reads return ToJson strings and
 * changes return the controller's bool. Every method except GetUserSecurityInfoByKey enables
 * session state, and the CurrentUser methods pass no user key, so which user they affect is
 * settled inside the controller.
 */
using System.Web;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;


namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class SecurityInfoService : System.Web.Services.WebService
    {

        /// <summary>
        /// Declared without EnableSession, so session state is not available during this call,
        /// unlike every other method here.
        /// </summary>
        [WebMethod]
        public string GetUserSecurityInfoByKey(int Key)
        {
            return PlatformControllerContext.Current.SecurityInfoController.GetUserSecurityInfoByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public string GetCurrentUserSecurityInfo()
        {
            return PlatformControllerContext.Current.SecurityInfoController.GetCurrentUserSecurityInfo().ToJson();
        }


        /// <summary>
        /// Old and new passwords go to the controller as plain strings; its bool is returned
        /// unchanged.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool CurrentUserPasswordUpdate(string OldPwd, string NewPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserPasswordUpdate(OldPwd, NewPwd);
        }

        /// <summary>
        /// Each ID card, email and question change or delete also takes CheckPwd, which the
        /// controller receives together with any new values.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoIDcardUpdate(string NewIDcard, string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoIDcardUpdate(NewIDcard, CheckPwd);
        }

        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoIDcardDelete(string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoIDcardDelete(CheckPwd);
        }

        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoEmailUpdate(string NewEmail, string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoEmailUpdate(NewEmail, CheckPwd);
        }
        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoEmailDelete(string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoEmailDelete(CheckPwd);
        }


        /// <summary>
        /// The three question and answer pairs are passed in order, with CheckPwd last, matching
        /// the controller call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoQuestionProtectUpdate(string Question1, string Answer1, string Question2, string Answer2, string Question3, string Answer3,
            string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoQuestionProtectUpdate(Question1, Answer1, Question2, Answer2, Question3, Answer3,
            CheckPwd);
        }

        [WebMethod(EnableSession = true)]
        public bool CurrentUserSecurityInfoQuestionProtectDelete(string CheckPwd)
        {
            return PlatformControllerContext.Current.SecurityInfoController.CurrentUserSecurityInfoQuestionProtectDelete(CheckPwd);
        }



    }
}
