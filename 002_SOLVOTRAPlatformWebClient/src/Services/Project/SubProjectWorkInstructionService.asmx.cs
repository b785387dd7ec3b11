using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Services.Project
{
    /// <summary>
    /// Field records of a work instruction (SubProjectWorkInstruction) and its statistics (DataStatistics)
    /// over SubProjectWorkInstructionController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class SubProjectWorkInstructionService : System.Web.Services.WebService
    {
        /// <summary>
        /// The instruction's tier, units and items as one flat list linked by _parentId (keys Tier_n, Unit_n, Item_n).
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetWorkInstrJsonData(int WorkInstrKey)
        {
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.GetWorkInstrJsonData(WorkInstrKey);
        }

        /// <summary>
        /// Accord: 1 accord, 2 not accord, 3 partly accord, 4 not applicable.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SaveReportSubProjectItem(int Key, string Scene, int Accord, string Description)
        {
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.SaveReportSubProjectItem(Key, Scene, Accord, Description);
        }

        [WebMethod(EnableSession = true)]
        public bool SetReportStatus(int Key)
        {
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.SetReportStatus(Key);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string ReportDataStatistics(int WorkInstrKey)
        {
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.ReportDataStatistics(WorkInstrKey).ToJson();
        }
    }
}
