/*
 * Manages which employee fills which role on a sub-project. Reads go through
 * ProjectControllerContext.Current.SubProjectRoleMappingController and come back as JSON. Add,
 * update and delete enable session state and return the controller's bool. Key, Key1,
 * SubProjectKey, RoleKey and EmployeeKey are passed straight through, so their validation belongs
 * to the controller.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Platform.Data.Entities;
using System.Web.Script.Services;
using System.Web.Script.Serialization;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// SubProjectRoleMappingService 的摘要说明
    /// </summary>
     [System.Web.Script.Services.ScriptService]
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class SubProjectRoleMappingService : System.Web.Services.WebService
    {
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllSubProjectRoleMapping()
        {
            // Returns every mapping with no filter.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.GetAllSubProjectRoleMapping().ToJson();
        }


        /// <summary>
        /// 获取项目团队
        /// </summary>
        /// <param name="Key">子项目ID</param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllSubProjectRoleMappingBySubProjKey(int Key)
        {
            // Key is the sub-project key, and the result is that sub-project's team as JSON.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.GetAllSubProjectRoleMappingBySubProjKey(Key).ToJson();
        }
        [WebMethod]
        public string GetSubProjectRoleMappingByKey(int Key)
        {
            // Has no ScriptMethod JSON attribute, yet still returns a JSON string built by ToJson.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.GetSubProjectRoleMappingByKey(Key).ToJson();
        }


        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, int Key)
        {
            // Key goes to GetPagingData as a fourth argument alongside the paging and sort values;
            // how it filters is the controller's concern.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.GetPagingData(pageIndex, pageSize, orderby,Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddSubProjectRoleMapping(int SubProjectKey, int RoleKey, int EmployeeKey)
        {
            // The three keys are forwarded in this order and the controller's success flag is
            // returned.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.AddSubProjectRoleMapping(SubProjectKey, RoleKey, EmployeeKey);
        }
        [WebMethod(EnableSession = true)]
        public bool UpdateSubProjectRoleMapping(int Key, int SubProjectKey, int RoleKey, int Key1, int EmployeeKey)
        {
            // Key and Key1 are forwarded first, followed by the new SubProjectKey, RoleKey and
            // EmployeeKey.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.UpdateSubProjectRoleMapping(Key,SubProjectKey,RoleKey,Key1,EmployeeKey);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteSubProjectRoleMapping(int Key, int Key1)
        {
            // The mapping to delete is identified by the pair Key and Key1.
            return ProjectControllerContext.Current.SubProjectRoleMappingController.DeleteSubProjectRoleMapping(Key,Key1);
        }
    }
}
