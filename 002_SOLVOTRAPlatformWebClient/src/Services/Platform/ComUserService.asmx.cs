/*
 * Exposes user account operations to browser script and SOAP callers through the UserService
 * class: lookup, paged grids (optionally limited to a role), add, update, delete, an input check
 * and password reset. Apart from GetUserView, every method hands its work to
 * PlatformControllerContext.Current.UserController; GetUserView instead reads through
 * PlatformContext.Current.AccountDal. The class holds no state. Reads and the reset result come
 * back as ToJson text, while add, update and delete return the controller's bool.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

using System.Web.Script.Services;
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// UserService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class UserService : System.Web.Services.WebService
    {
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUserView(int userKey)
        {
            // Skips UserController and reads straight from AccountDal, then serializes with the
            // ToJson overload that takes true.
            var result = PlatformContext.Current.AccountDal.GetUser(userKey);
            return result.ToJson(true);
        }

        /// <summary>
        /// 获取当前主体所有用户。
        /// </summary>
        /// <returns>当前主体所有用户。</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllUser()
        {

            return PlatformControllerContext.Current.UserController.GetAllUser().ToJson();
        }

        /// <summary>
        /// 根据pageIndex 、 pageSize、orderby获取页对象
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Filters by name only; LoadGridDataOfRole below calls the GetPagingData overload that
            // also takes RoleKey.
            return PlatformControllerContext.Current.UserController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson();
        }

        /// <summary>
        /// 根据pageIndex 、 pageSize、orderby获取页对象
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfRole(int pageIndex, int pageSize, string orderby, string name, int RoleKey)
        {
            return PlatformControllerContext.Current.UserController.GetPagingData(pageIndex, pageSize, orderby, name, RoleKey).ToJson();
        }

        /// <summary>
        /// 根据Key获得实体对象
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUserByKey(int Key)
        {
           return PlatformControllerContext.Current.UserController.GetUserByKey(Key).ToJson();
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddUser(string Code, string LoginCode, string Name, int UserGroupKey, int RoleKey, int DepartmentKey, int IsValid, int IsLocked)
        {
           // IsValid and IsLocked travel as ints rather than bools and reach the controller
           // unchanged, as do the group, role and department keys.
           return PlatformControllerContext.Current.UserController.AddUser(Code, LoginCode, Name, UserGroupKey, RoleKey, DepartmentKey, IsValid, IsLocked);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool UpdateUser(int Key, string Code, string LoginCode, string Name, int UserGroupKey, int RoleKey, int DepartmentKey, int IsValid, int IsLocked) {

            // Key picks the record to change; every other field is passed through exactly as in
            // AddUser.
            return PlatformControllerContext.Current.UserController.UpdateUser(Key, Code, LoginCode, Name, UserGroupKey, RoleKey, DepartmentKey, IsValid, IsLocked);
}

        /// <summary>
        /// 删除记录
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteUser(string Keys) {

            // Keys is one string handed over unparsed, matching DeletePlanProject in the business
            // service.
            return PlatformControllerContext.Current.UserController.DeleteUser(Keys);
}

        /// <summary>
        /// 同步验证用户是否存在
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
           // Returns the controller's int as is; the plan project service exposes the same check
           // as ajaxAddValid.
           return PlatformControllerContext.Current.UserController.AjaxValidate(DBField, Value);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string ResetUserPassword(int Key)
        {
            // The controller's result is typed as object, so whatever it returns is serialized by
            // ToJson without a fixed shape.
            object msg=PlatformControllerContext.Current.UserController.ResetUserPassword(Key);
            return msg.ToJson();
        }
      
    }
}
