/*
 * Script-callable web service for roles and their power assignments, forwarding each call to
 * RoleController on ProjectControllerContext.Current. Reads return JSON from ToJson, except
 * GetRolePowers, which returns the controller's string as is. Writes and checks run with session
 * state and return the controller's result. The exception is ajaxUpdateValid, which turns the
 * AjaxValidate result into a yes/no answer for an edit.
 */
using System.Web;
using System.Web.Services;
using System.ComponentModel;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class RoleService : System.Web.Services.WebService
    {
        /// <summary>
        /// Makes the same controller call as GetAllRole, so the tree and the flat list receive
        /// identical JSON.
        /// </summary>
        [WebMethod]
        public string LoadTreeData()
        {
            return ProjectControllerContext.Current.RoleController.GetAllRole().ToJson();
        }

        /// <summary>
        /// Filters by name without paging, unlike LoadGridData, which also takes page index, size
        /// and sort order.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataNoPaging(string name)
        {
            return ProjectControllerContext.Current.RoleController.GetRole(name).ToJson();
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetAllRole()
        {
            return ProjectControllerContext.Current.RoleController.GetAllRole().ToJson();
        }

        [WebMethod]
        public string GetRoleByKey(int Key)
        {
            return ProjectControllerContext.Current.RoleController.GetRoleByKey(Key).ToJson();
        }

        [WebMethod]
        public string GetRolePowerMappingByKey(int RoleKey)
        {
            return ProjectControllerContext.Current.RoleController.GetRolePowerMappingByKey(RoleKey).ToJson();
        }


        /// <summary>
        /// No ToJson here: the controller's string is returned unchanged, so its format is set by
        /// GetRolePowers itself.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetRolePowers(int RoleKey)
        {
            return ProjectControllerContext.Current.RoleController.GetRolePowers(RoleKey);
        }


        /// <summary>
        /// PowerKeys is one string naming the powers for RoleKey, and the controller parses it.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SetRolePowers(int RoleKey, string PowerKeys)
        {
            return ProjectControllerContext.Current.RoleController.SetRolePowers(RoleKey, PowerKeys);
        }

        #region 列表数据

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            return ProjectControllerContext.Current.RoleController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<ProjRole>();
        }

        #endregion

        #region 表数据维护

        [WebMethod(EnableSession = true)]
        public bool AddRole(string Code, string Name, string Remark)
        {
            return ProjectControllerContext.Current.RoleController.AddRole(Code, Name, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateRole(int Key, string Code, string Name, string Remark)
        {
            return ProjectControllerContext.Current.RoleController.UpdateRole(Key, Code, Name, Remark);
        }

        /// <summary>
        /// Key is a string here, unlike UpdateRole's int, and reaches DeleteRole unchanged, so it
        /// may name more than one role if the controller allows it.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteRole(string Key)
        {
            return ProjectControllerContext.Current.RoleController.DeleteRole(Key);
        }

        /// <summary>
        /// Same as AddRole but calls the controller overload that also takes PowerKey; UpdateRole1
        /// does the same for UpdateRole.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddRole1(string Code, string Name, string Remark, int PowerKey)
        {
            return ProjectControllerContext.Current.RoleController.AddRole(Code, Name, Remark, PowerKey);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateRole1(int Key, string Code, string Name, string Remark, int PowerKey)
        {
            return ProjectControllerContext.Current.RoleController.UpdateRole(Key, Code, Name, Remark, PowerKey);
        }

        #endregion

        #region  验证类数据有效性


        /// <summary>
        /// Returns AjaxValidate's integer as is for the script to interpret.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            return ProjectControllerContext.Current.RoleController.AjaxValidate(DBField, Value);
        }
        /// <summary>
        /// Unlike ajaxAddValid, the decision is made here, so a role that keeps its own current
        /// value is not reported as clashing with itself.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool ajaxUpdateValid(int Key, string DBField, string Value)
        {
            // Valid when no other row holds the value (AjaxValidate gives the owner's key or -1).
            int owner = ProjectControllerContext.Current.RoleController.AjaxValidate(DBField, Value);
            // Example when editing role 5: owner 5 or -1 gives true, while owner 8 gives false.
            return owner == -1 || owner == Key;
        }

        #endregion
    }
}
