/*
 * Exposes employee experience records to browser script. Each method passes its arguments
 * unchanged to PlatformControllerContext.Current.ExperienceController and returns that result.
 * Grid pages and single records are turned into JSON text with ToJson, while add, update, delete
 * and validation results go back as a bool or an int. Every method sets EnableSession, so session
 * state is loaded for each call. The service holds no state of its own and checks no argument, so
 * any validation rests with the controller.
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
using System.Web.Configuration;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// ExperienceService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class ExperienceService : System.Web.Services.WebService
    {

        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby,int EmpKey)
        {
            // The page from GetPagingData, which gets EmpKey together with the paging and sort
            // arguments, is serialized through ToJson<EmpExperience>. The JSON response format
            // then encodes the returned string again, so script clients receive JSON text inside a
            // JSON string.
            return PlatformControllerContext.Current
                .ExperienceController.GetPagingData(pageIndex, pageSize, orderby, EmpKey)
                .ToJson<EmpExperience>();
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet=false,ResponseFormat=ResponseFormat.Json)]
        public string GetExperienceById(int Id)
        {
            // The record for Id is serialized with plain ToJson. Id is passed on without any
            // check.
            return PlatformControllerContext.Current.ExperienceController.GetExperienceById(Id).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddExperience(int EmpKey,string BeginDate, string EndDate, string Name, string Location, int ExperienceType, string Summary)
        {
            // BeginDate and EndDate arrive as strings and go on unparsed. This method does no date
            // conversion or range check before the controller sees them.
            return PlatformControllerContext.Current.ExperienceController.AddExperience(EmpKey, BeginDate, EndDate, Name, Location, ExperienceType, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateExperience(int Id, string BeginDate, string EndDate, string Name, string Location, int ExperienceType, string Summary)
        {
            // Takes the same arguments as AddExperience, but with the Id of the row to change
            // first in place of EmpKey.
            return PlatformControllerContext.Current.ExperienceController.UpdateExperience(Id,BeginDate, EndDate, Name, Location, ExperienceType, Summary);
        }
        [WebMethod(EnableSession = true)]
        public bool DeleteExperience(string IDs)
        {
            // IDs is one string that goes to the controller as is, with no splitting or parsing
            // here.
            return PlatformControllerContext.Current.ExperienceController.DeleteExperience(IDs);
        }

        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // Returns the controller's int unchanged, so the caller has to interpret it. The
            // project services' ajaxUpdateValid methods treat -1 from the same kind of call as "no
            // row holds the value".
            return  PlatformControllerContext.Current.ExperienceController.AjaxValidate(DBField, Value);
        }
    }
}
