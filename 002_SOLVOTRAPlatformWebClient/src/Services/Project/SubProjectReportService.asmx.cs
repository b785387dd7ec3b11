using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// The sub-project report of one information system (SubProjectReport, SubProjectPropertyAdd/Update):
    /// assets, problems, the assets a problem touches and their threats, over SubProjectReportController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class SubProjectReportService : System.Web.Services.WebService
    {
        #region 资产
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadPropertyGridData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int SystemKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.LoadPropertyGridData(pageIndex, pageSize, orderby, SubProjectKey, SystemKey).ToJson<ProjSubProjectProperty>();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPropertyByKey(int Key)
        {
            return ProjectControllerContext.Current.SubProjectReportController.GetPropertyByKey(Key).ToJson();
        }

        /// <summary>
        /// False for a blank name.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool AddProperty(int SubProjectKey, int SystemKey, string Name, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            return ProjectControllerContext.Current.SubProjectReportController.AddProperty(SubProjectKey, SystemKey, Name, ImportanceC, ImportanceI, ImportanceA);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateProperty(int Key, string Name, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            return ProjectControllerContext.Current.SubProjectReportController.UpdateProperty(Key, Name, ImportanceC, ImportanceI, ImportanceA);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteProperty(string Keys)
        {
            return ProjectControllerContext.Current.SubProjectReportController.DeleteProperty(Keys);
        }

        /// <summary>
        /// Replaces the system's assets by the network devices, servers and application systems of the survey tables.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool ImportProperty(int SubProjectKey, int SystemKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.ImportProperty(SubProjectKey, SystemKey);
        }
        #endregion

        #region 问题
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadProblemGridData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int SystemKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.LoadProblemGridData(pageIndex, pageSize, orderby, SubProjectKey, SystemKey);
        }

        /// <summary>
        /// Rebuilds the system's problems from the field records (items not or partly in accord).
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool ImportProblem(int SubProjectKey, int SystemKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.ImportProblem(SubProjectKey, SystemKey);
        }

        [WebMethod(EnableSession = true)]
        public bool SetProblemValue(int ProblemKey, string Value)
        {
            return ProjectControllerContext.Current.SubProjectReportController.SetProblemValue(ProblemKey, Value);
        }
        #endregion

        #region 问题关联资产与威胁
        /// <summary>
        /// Assets of the system whose name contains name and that the problem is not linked to yet.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRelationProperty(int SubProjectKey, int SystemKey, int ProblemKey, string name)
        {
            return ProjectControllerContext.Current.SubProjectReportController.GetRelationProperty(SubProjectKey, SystemKey, ProblemKey, name);
        }

        [WebMethod(EnableSession = true)]
        public bool AddProblemPropertyMapping(int ProblemKey, int PropertyKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.AddProblemPropertyMapping(ProblemKey, PropertyKey);
        }

        /// <summary>
        /// Rows are the links (Key = link key) with the asset's name, ratings and threats.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadProblemPropertyGridData(int ProblemKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.LoadProblemPropertyGridData(ProblemKey);
        }

        /// <summary>
        /// Removes a link with its threats.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteProblemPropertyMapping(int Key)
        {
            ProjectControllerContext.Current.SubProjectReportController.DeleteThreatenMappings(Key);
            return ProjectControllerContext.Current.SubProjectReportController.DeleteProblemPropertyMapping(Key);
        }

        /// <summary>
        /// The threats of the knowledge library (lore node 31).
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRelationThreaten()
        {
            return ProjectControllerContext.Current.SubProjectReportController.GetRelationThreaten();
        }

        [WebMethod(EnableSession = true)]
        public bool AddThreatenMapping(int MappingKey, int ThreatenKey)
        {
            return ProjectControllerContext.Current.SubProjectReportController.AddThreatenMapping(MappingKey, ThreatenKey);
        }

        [WebMethod(EnableSession = true)]
        public void DeleteThreatenMappings(int MappingKey)
        {
            ProjectControllerContext.Current.SubProjectReportController.DeleteThreatenMappings(MappingKey);
        }
        #endregion
    }
}
