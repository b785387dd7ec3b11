/*
 * Script-callable ASMX endpoints for bids. Each method reads BiddingController from
 * BusinessControllerContext.Current and forwards its arguments unchanged. Queries return the
 * controller's result serialized with ToJson, and writes return the controller's bool or key. The
 * methods that change data, and AjaxValidate, run with session state enabled.
 */
using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// Bids (BiddingManage/Add/Update, the bid list of the contract forms) over BiddingController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class BiddingService : System.Web.Services.WebService
    {
        /// <summary>
        /// The result is a JSON string, so a script client receives it as a string value and parses
        /// it once more.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllBidding()
        {
            return BusinessControllerContext.Current.BiddingController.GetAllBidding().ToJson();
        }

        [WebMethod]
        public string GetBiddingByKey(int Key)
        {
            return BusinessControllerContext.Current.BiddingController.GetBiddingByKey(Key).ToJson();
        }

        /// <summary>
        /// The bids of one tender; -1 gives all bids.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataByTenderKey(int pageIndex, int pageSize, string orderby, int TenderKey)
        {
            // The generic ToJson<BusiBidding> serializes the paging result for the grid.
            return BusinessControllerContext.Current.BiddingController.GetPagingDataByTenderKey(pageIndex, pageSize, orderby, TenderKey).ToJson<BusiBidding>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddBidding(string Name, string BiddingDate, string BiddingAddress, string BiddingTotal, int TenderKey, int EmployeeKey, int PlanProjectKey, int BiddingStatus, string Summary)
        {
            // Dates and the total arrive as strings and are handed on without parsing. Any
            // conversion is left to the controller.
            return BusinessControllerContext.Current.BiddingController.AddBidding(Name, BiddingDate, BiddingAddress, BiddingTotal, TenderKey, EmployeeKey, PlanProjectKey, BiddingStatus, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateBidding(int Key, string Name, string BiddingDate, string BiddingAddress, string BiddingTotal, int TenderKey, int EmployeeKey, int PlanProjectKey, int BiddingStatus, string Summary)
        {
            // Key selects the bid, and the remaining arguments are its new values.
            return BusinessControllerContext.Current.BiddingController.UpdateBidding(Key, Name, BiddingDate, BiddingAddress, BiddingTotal, TenderKey, EmployeeKey, PlanProjectKey, BiddingStatus, Summary);
        }

        /// <summary>
        /// Deletes the bids and their contracts.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteBidding(string Keys)
        {
            // Keys carries several keys in one string. The controller splits it.
            return BusinessControllerContext.Current.BiddingController.DeleteBidding(Keys);
        }

        /// <summary>
        /// The key of the bid whose DBField holds Value, or -1.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            return BusinessControllerContext.Current.BiddingController.AjaxValidate(DBField, Value);
        }
    }
}
