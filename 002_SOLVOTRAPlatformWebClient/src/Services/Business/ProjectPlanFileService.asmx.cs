/*
 * Exposes ASMX web methods, callable from script, that forward each request to the
 * ProjectPlanFileController reached through BusinessControllerContext.Current. Read methods turn
 * the controller's result into JSON text with ToJson, and the paging methods use the overload
 * typed to BusiProjectPlanFile; write methods return the controller's bool unchanged. The service
 * keeps no state and looks the controller up again on every call, so validation, paging arithmetic
 * and error handling are all left to the controller. The add, update, delete and validate methods
 * enable session state for the request; the read methods do not.
 */
using SOLVOTRA.Platform.Controller;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.UI.HtmlControls;


namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// ProjectPlanFileService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class ProjectPlanFileService : System.Web.Services.WebService
    {
        /// <summary>
        /// 通过主键获取评审项目信息
        /// </summary>
        [WebMethod]
        public string GetProjectPlanFileByKey(int Key)
        {
            // Serializes whatever the controller returns for this record key; what an unknown key
            // produces depends on that result and on ToJson.
            return BusinessControllerContext.Current.ProjectPlanFileController.GetProjectPlanFileByKey(Key).ToJson();
        }

        /// <summary>
        /// 通过用户主键获取评审项目信息
        /// </summary>
        [WebMethod]
        public string GetProjectPlanFileByUserKey(int UserKey)
        {
            // Same lookup, but keyed by the owning user's key rather than the record key.
            return BusinessControllerContext.Current.ProjectPlanFileController.GetProjectPlanFileByUserKey(UserKey).ToJson();
        }

        /// <summary>
        /// 根据方案设立的项目主键分页获取评审任务书
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataOfRecordManageByKey(int pageIndex, int pageSize, string orderby, string Key)
        {
            // Key arrives as a string here, unlike the int keys above. Because ResponseFormat.Json
            // is set and the method returns a string, script callers receive the
            // already-serialized page wrapped again as a JSON string, so they must parse the inner
            // text.
            return BusinessControllerContext.Current.ProjectPlanFileController.GetPagingDataByKey(pageIndex, pageSize, orderby, Key).ToJson<SOLVOTRA.Platform.Data.Entities.BusiProjectPlanFile>();
        }

        /// <summary>
        /// 根据方案设立项目获取评审任务书
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridDataOfRecordManageByPlanProjectKey(int pageIndex, int pageSize, string orderby, string Key)
        {
            // Filters by the plan-project key instead; orderby is passed through as given, so the
            // sort expressions that work are whatever the controller accepts.
            return BusinessControllerContext.Current.ProjectPlanFileController.GetPagingDataByPlanProjectKey(pageIndex, pageSize, orderby, Key).ToJson<SOLVOTRA.Platform.Data.Entities.BusiProjectPlanFile>();
        }

        /// <summary>
        /// 分页获取评审任务书
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string Name, int Status)
        {
            // Name and Status are filters passed straight to the controller, which decides how an
            // empty Name or a given Status value is treated.
            return BusinessControllerContext.Current.ProjectPlanFileController.GetPagingData(pageIndex, pageSize, orderby, Name, Status).ToJson<SOLVOTRA.Platform.Data.Entities.BusiProjectPlanFile>();
        }
        
        /// <summary>
        /// 添加评审任务书
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddProjectPlanFile(string Code, string Name, int PlanProjectKey, int EmployeeKey, int ReviewStatusKey, string Summary, string Remark)
        {
            // EnableSession gives the controller the caller's session during the insert; the
            // returned bool is the controller's success flag.
            return BusinessControllerContext.Current.ProjectPlanFileController.AddProjectPlanFile(Code, Name, PlanProjectKey, EmployeeKey, ReviewStatusKey, Summary, Remark);
        }
        
        /// <summary>
        /// 更新评审任务书
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool UpdateProjectPlanFile(int Key, string Code, string Name, int PlanProjectKey, int EmployeeKey, int ReviewStatusKey, string Summary, string Remark)
        {
            // Key selects the record to change; the remaining fields go to the controller in the
            // same order as in AddProjectPlanFile.
            return BusinessControllerContext.Current.ProjectPlanFileController.UpdateProjectPlanFile(Key, Code,Name, PlanProjectKey, EmployeeKey, ReviewStatusKey, Summary, Remark);
        }

        /// <summary>
        /// 根据主键批量删除评审任务书
        /// </summary>
        /// <param name="Keys">主键</param>
        [WebMethod(EnableSession = true)]
        public bool DeleteProjectPlanFile(string Keys)
        {
            // Keys carries several primary keys in one string; its separator format is parsed by
            // the controller, not here.
            return BusinessControllerContext.Current.ProjectPlanFileController.DeleteProjectPlanFile(Keys);
        }

        /// <summary>
        /// ajax验证数据库合法性
        /// </summary>
        /// <param name="DBField">查询的字段名（数据库字段）</param>
        /// <param name="Value">查询的值</param>
        /// <returns>1.返回正确2.该字段存在3.服务器错误</returns>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the controller's code unchanged; per the doc comment, 1 means valid, 2 means
            // the value already exists in that field and 3 means a server error. DBField names a
            // database column and is passed through as given.
            return BusinessControllerContext.Current.ProjectPlanFileController.AjaxValidate(DBField, Value);
        }
    }
}
