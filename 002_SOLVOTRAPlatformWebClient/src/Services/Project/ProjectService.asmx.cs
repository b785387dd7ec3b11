/*
 * Handles project records for browser script. Every method forwards its arguments to
 * ProjectControllerContext.Current.ProjectController and returns the result, with project lists,
 * single projects and grid pages turned into JSON text by ToJson. Two grid loaders share the same
 * paging arguments but call different controller queries, one for project management and one for
 * finishing. Writes, IsManager and the validators enable session state, while the read methods and
 * FinishProject do not. The update validator reuses the add validator's AjaxValidate call and also
 * accepts a match on the row's own Key.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.Services.Protocols;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;
using System.Web.Security;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// Summary description for ProjectService
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class ProjectService : System.Web.Services.WebService
    {
        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllProject()
        {
            // Returns all projects in one response, with no paging and no filter arguments.
            return ProjectControllerContext.Current.ProjectController.GetAllProject().ToJson();
        }
        
        [WebMethod]
        public string GetProjectByKey(int Key)
        {
            // The project for Key is serialized with ToJson, and Key is not checked first.
            return ProjectControllerContext.Current.ProjectController.GetProjectByKey(Key).ToJson();
        }

        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string LoadGridDataOfProjectManage(int pageIndex, int pageSize, string orderby, string Name, int ProgressKey)
        {
            // Name and ProgressKey go to GetPagingData together with the paging and sort
            // arguments. The page is serialized through ToJson<ProjProject>.
            return ProjectControllerContext.Current.ProjectController.GetPagingData(pageIndex, pageSize, orderby, Name, ProgressKey).ToJson<ProjProject>();
        }

        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string LoadGridDataOfFinish(int pageIndex, int pageSize, string orderby, string name, int ProgressKey)
        {
            // Takes the same arguments and uses the same entity type as the grid above, but calls
            // a different controller query, GetPagingDataOfFinish.
            return ProjectControllerContext.Current.ProjectController.GetPagingDataOfFinish(pageIndex, pageSize, orderby, name, ProgressKey).ToJson<ProjProject>();
        }

        [WebMethod]
        public bool FinishProject(int key, int ProgressKey, string ClosedDetail)
        {
            // Runs without session state. key, ProgressKey and ClosedDetail go to the controller
            // unchanged, and its bool is returned.
            return ProjectControllerContext.Current.ProjectController.FinishProject(key, ProgressKey, ClosedDetail);
        }

        [WebMethod(EnableSession = true)]
        public bool AddProject(string Code, string Name, int PlanProjKey, int ManagerKey, int BusiMgrKey, int IsApproval, string StartDate, string StopDate, int ProgressKey, string Description)
        {
            // StartDate and StopDate stay strings and IsApproval stays an int. This method neither
            // parses nor range-checks any of its ten arguments.
            return ProjectControllerContext.Current.ProjectController.AddProject(Code, Name, PlanProjKey, ManagerKey, BusiMgrKey, IsApproval, StartDate, StopDate, ProgressKey, Description);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateProject(int Key, string Code, string Name, int PlanProjKey, int ManagerKey, int BusiMgrKey, int IsApproval, string StartDate, string StopDate, int ProgressKey, string Description)
        {
            // Takes the same ten arguments as AddProject, with the Key of the row to change placed
            // first.
            return ProjectControllerContext.Current.ProjectController.UpdateProject(Key, Code, Name, PlanProjKey, ManagerKey, BusiMgrKey, IsApproval, StartDate, StopDate, ProgressKey, Description);
        }

        [WebMethod(EnableSession = true)]
        public bool IsManager(int UserKey)
        {
            // The answer concerns the UserKey argument as the caller sent it. Session state is
            // enabled, but this method does not read it.
            return ProjectControllerContext.Current.ProjectController.IsManager(UserKey);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool DeleteProject(string Keys)
        {
            // Keys goes to the controller as one string, with no splitting here.
            return ProjectControllerContext.Current.ProjectController.DeleteProject(Keys);
        }


        #region Ajax验证

        /// <summary>
        /// Ajax验证Add
        /// </summary>
        /// <param name="DBField">库中字段名</param>
        /// <param name="Value">值</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            // Returns the raw AjaxValidate value. ajaxUpdateValid below reads -1 as meaning that
            // no row holds the value.
            return ProjectControllerContext.Current.ProjectController.AjaxValidate(DBField, Value);
        }

        /// <summary>
        /// Ajax验证Update
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool ajaxUpdateValid(int Key, string DBField, string Value)
        {
            // Valid when no other row holds the value (AjaxValidate gives the owner's key or -1).
            int owner = ProjectControllerContext.Current.ProjectController.AjaxValidate(DBField, Value);
            // For example, with Key 3, AjaxValidate giving -1 or 3 yields true, while giving 9
            // yields false because another row already holds the value.
            return owner == -1 || owner == Key;
        }
        #endregion
    }
}
