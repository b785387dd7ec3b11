/*
 * Script-callable ASMX endpoints for business follow-ups. Each method forwards its arguments
 * unchanged to BusinessFollowController from BusinessControllerContext.Current. The grid query
 * returns a paging result serialized with ToJson, while add and delete return the controller's
 * bool with session state enabled.
 */
using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// Business follow-ups (BusinessFollowManage/Add, portlet WorkSpaceBusinessFollow) over BusinessFollowController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class BusinessFollowService : System.Web.Services.WebService
    {
        /// <summary>
        /// CustomerKey and ProjectKey filter the rows; -1 turns a filter off.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, int CustomerKey, int ProjectKey)
        {
            // For example, CustomerKey 5 with ProjectKey -1 lists every follow-up of customer 5,
            // whatever its project.
            return BusinessControllerContext.Current.BusinessFollowController.GetPagingData(pageIndex, pageSize, orderby, CustomerKey, ProjectKey).ToJson<BusiBusinessFollow>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddBusinessFollow(int CustomerKey, int ProjectKey, string ContactDate, string BusinessForms, string ContactMan, string ContactDept, int BusiEmployeeKey, int TechnicalEmployeeKey, string BusinessProgress, string Require, string Difficulties, string Competitors, string CompetitiveConditions)
        {
            // ContactDate stays a string here, and any conversion is left to the controller.
            return BusinessControllerContext.Current.BusinessFollowController.AddBusinessFollow(CustomerKey, ProjectKey, ContactDate, BusinessForms, ContactMan, ContactDept, BusiEmployeeKey, TechnicalEmployeeKey, BusinessProgress, Require, Difficulties, Competitors, CompetitiveConditions);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteBusinessFollow(string Keys)
        {
            // Keys carries several keys in one string. The controller splits it.
            return BusinessControllerContext.Current.BusinessFollowController.DeleteBusinessFollow(Keys);
        }
    }
}
