/*
 * Gives browser script access to sub-projects, their stages, the roles they need and the employees
 * placed in those roles. Most methods forward to
 * ProjectControllerContext.Current.SubProjectController, while the role-employee lookup goes
 * through MappingController. Lists, records and grid pages come back as JSON text from ToJson,
 * while the role methods return the controller's strings or bools unchanged. Role data is keyed
 * two ways: SetSubProjRoles works on a sub-project by its key, and SetSubProjRoleEmp works on one
 * mapping row by that row's key. Finishing is also split into two calls, CheckSubProjectState and
 * FinishSubProject, and neither makes the other.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data.Entities;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// Summary description for SubProjectService
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]


    public class SubProjectService : System.Web.Services.WebService
    {
        /// <summary>
        /// 获取所有数据，Combox
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllSubProject()
        {
            // Returns every sub-project in one response, with no paging.
            return ProjectControllerContext.Current.SubProjectController.GetAllSubProject().ToJson();
        }

        [WebMethod]
        public string GetSubProjectByKey(int Key)
        {
            // The record for Key is serialized with ToJson, and Key is not checked here.
            return ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(Key).ToJson();
        }

        /// <summary>
        /// 确认子项目阶段验收
        /// </summary>
        /// <param name="SubProjectKey">子项目Key</param>
        /// <param name="Stage">阶段：1:立项；2:规划；3:实施；4:收尾</param>
        /// <returns>true/false</returns>
        [WebMethod(true)]
        public bool ConfirmStageFinish(int SubProjectKey, int Stage)
        {
            // WebMethod(true) is the enableSession constructor argument, so session state is on.
            // Stage is not range-checked here, so any int reaches the controller, including values
            // outside the documented 1 to 4.
            return ProjectControllerContext.Current.SubProjectController.ConfirmStageFinish(SubProjectKey, Stage);
        }

        /// <summary>
        /// 通过子项目的key获取该子项目的角色分配情况
        /// </summary>
        /// <param name="RoleKey">角色Key</param>
        /// <param name="SubProjKey">子项目key</param>
        /// <returns></returns>
        [WebMethod(true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSubProjRoleEmpBySubProjKey(int RoleKey, int SubProjKey)
        {
            // The controller's result is cast to IList<object> before ToJson. IList<T> is
            // invariant, so the object must really implement IList<object>. Any other runtime
            // type, such as a list of a concrete entity type, throws InvalidCastException here.
            return ((IList<object>)ProjectControllerContext.Current.MappingController.GetSubProjRoleEmpBySubProjKey(RoleKey, SubProjKey)).ToJson();
        }

        /// <summary>
        /// 通过子项目的Key查询该子项目需要哪些角色，返回对应的key字符串
        /// </summary>
        /// <param name="SubProjectKey">子项目Key</param>
        /// <returns></returns>
        [WebMethod(true)]
        public string GetSubProjRoles(int SubProjectKey)
        {
            // Returns the controller's string as is, without ToJson, so its format is whatever
            // GetSubProjRoles builds.
            return ProjectControllerContext.Current.SubProjectController.GetSubProjRoles(SubProjectKey);
        }

        /// <summary>
        /// 通过子项目的Key和角色key字符串给该子项目设置角色
        /// </summary>
        /// <param name="SubProjectKey">子项目Key</param>
        /// <param name="RoleKeys">角色key字符串，中间用|隔开</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool SetSubProjRoles(int SubProjectKey, string RoleKeys)
        {
            // RoleKeys is neither split nor checked here, so parsing it is left to
            // SetSubProjRoles. The bool result is wrapped as JSON by the script response format.
            return ProjectControllerContext.Current.SubProjectController.SetSubProjRoles(SubProjectKey, RoleKeys);
        }

        /// <summary>
        /// 根据子项目角色mapping表中的key，获取该角色的基本信息
        /// </summary>
        /// <param name="SubProjectRoleMappingKey">子项目角色mapping表中的key</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetSubProjRoleEmp(int SubProjectRoleMappingKey)
        {
            // Hands back the controller's string directly, with no ToJson step, unlike the grid
            // and record methods.
            return ProjectControllerContext.Current
                .SubProjectController
                .GetSubProjRoleEmp(SubProjectRoleMappingKey);
        }

        /// <summary>
        /// 设置角色下的用户
        /// </summary>
        /// <param name="SubProjectRoleMappingKey">子项目角色mapping表中的key</param>
        /// <param name="EmployeeKey">角色对应的用户的key</param>
        /// <returns></returns>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public bool SetSubProjRoleEmp(int SubProjectRoleMappingKey, string EmployeeKey)
        {
            // EmployeeKey stays a string, unlike the int keys elsewhere in this service, and is
            // not parsed before the controller receives it.
            return ProjectControllerContext.Current
                .SubProjectController.SetSubProjRoleEmp(SubProjectRoleMappingKey, EmployeeKey);
        }

        #region 子项目管理
        /// <summary>
        /// 重写的加载带有详细信息的Grid的方法
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfSubProjManageByKey(int pageIndex, int pageSize, string orderby, int Key)
        {
            // Key goes to GetPagingDataByKey together with the paging and sort arguments. The page
            // is serialized via ToJson<ProjSubProject>.
            return ProjectControllerContext.Current.SubProjectController.GetPagingDataByKey(pageIndex, pageSize, orderby, Key).ToJson<ProjSubProject>();
        }

        /// <summary>
        /// 加载项目管理DataGrid的方法
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Name"></param>
        /// <param name="TypeKey"></param>
        /// <param name="ProgressKey"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfProjectManage(int pageIndex, int pageSize, string orderby, string Name, int TypeKey, int ProgressKey, string StartDate, string StopDate)
        {
            // Shares its name with a ProjectService method, but it is served from this service's
            // own address. Its eight arguments select the GetPagingData overload that takes Name,
            // TypeKey, ProgressKey and both date strings, and the dates pass through unparsed.
            return ProjectControllerContext.Current.SubProjectController.GetPagingData(pageIndex, pageSize, orderby, Name, TypeKey, ProgressKey, StartDate, StopDate).ToJson<ProjSubProject>();
        }
        /// <summary>
        /// 加载项目管理DataGrid的方法
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="Name"></param>
        /// <param name="StageType"></param>
        /// <param name="ProgressKey"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfSubProjectManage(int pageIndex, int pageSize, string orderby, string Name, int StageType, int ProgressKey,string ProjectName)
        {
            // Its seven arguments pick a different GetPagingData overload, with StageType,
            // ProgressKey and ProjectName in place of TypeKey and the two dates.
            return ProjectControllerContext.Current.SubProjectController.GetPagingData(pageIndex, pageSize, orderby, Name, StageType, ProgressKey,ProjectName).ToJson<ProjSubProject>();
        }
        #region 暂时
        /// <summary>
        /// 加载Grid的方法
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Calls the four-argument GetPagingData overload, which takes only name besides the
            // paging and sort values.
            return ProjectControllerContext.Current.SubProjectController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<ProjSubProject>();
        }
        #endregion
        /// <summary>
        /// 检查子项目是否完成
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [WebMethod]
        public bool CheckSubProjectState(int key)
        {
            // Returns GetSubProjectFinishCheck's bool for key. FinishSubProject below does not
            // call this check, so a client that needs the check must make this call itself.
            return ProjectControllerContext.Current.SubProjectController.GetSubProjectFinishCheck(key);
        }

        /// <summary>
        /// 结束子项目
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ProgressKey"></param>
        /// <param name="ClosedDetail"></param>
        /// <returns></returns>
        [WebMethod]
        public bool FinishSubProject(int key, int ProgressKey, string ClosedDetail)
        {
            // Runs without session state and passes key, ProgressKey and ClosedDetail to the
            // controller unchanged.
            return ProjectControllerContext.Current.SubProjectController.FinishSubProject(key, ProgressKey, ClosedDetail);
        }

        [WebMethod(true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool AddSubProject(string Code, string Name, int ProjectKey, int TypeKey, string StartDate, string StopDate, int StageType, int ProgressKey, string Remark)
        {
            // All nine arguments go through unchanged. The dates stay strings, and StageType and
            // ProgressKey are not range-checked here.
            return ProjectControllerContext.Current.SubProjectController.AddSubProject(Code, Name, ProjectKey, TypeKey, StartDate, StopDate, StageType, ProgressKey, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateSubProject(int Key, string Code, string Name, int ProjectKey, int TypeKey, string StartDate, string StopDate, int StageType, int ProgressKey, string Remark)
        {
            // Takes the same arguments as AddSubProject, with the Key of the row to change first.
            return ProjectControllerContext.Current.SubProjectController.UpdateSubProject(Key, Code, Name, ProjectKey, TypeKey, StartDate, StopDate, StageType, ProgressKey, Remark);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public bool DeleteSubProject(string Keys)
        {
            // Keys arrives as one string and is passed on without splitting.
            return ProjectControllerContext.Current.SubProjectController.DeleteSubProject(Keys);
        }

        #region Ajax验证
        /// <summary>
        /// Ajax验证Add
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public int ajaxAddValid(string DBField, string Value)
        {
            // Returns the raw AjaxValidate value. ajaxUpdateValid below reads -1 as meaning that
            // no row holds the value.
            return ProjectControllerContext.Current.SubProjectController.AjaxValidate(DBField, Value);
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
            int owner = ProjectControllerContext.Current.SubProjectController.AjaxValidate(DBField, Value);
            // For example, with Key 12, AjaxValidate giving -1 is true because the value is
            // unused, and giving 12 is true because only this row has it. Giving 7 is false.
            return owner == -1 || owner == Key;
        }
        #endregion

        #endregion 
    }
}
