/*
 * Script-callable ASMX endpoints for tender info. Each method reads TenderInfoController from
 * BusinessControllerContext.Current and forwards its arguments unchanged. Queries return the
 * controller's data serialized with ToJson. Add, update, delete and AjaxValidate return the
 * controller's bool or key and run with session state enabled.
 */
using System.Web.Services;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Business
{
    /// <summary>
    /// Tender info (TenderInfoAdd/Update, the tender list of BiddingManage) over TenderInfoController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class TenderInfoService : System.Web.Services.WebService
    {
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllTenderInfo()
        {
            // This returns the full list, unpaged, serialized as one JSON string.
            return BusinessControllerContext.Current.TenderInfoController.GetAllTenderInfo().ToJson();
        }

        [WebMethod]
        public string GetTenderInfoByKey(int Key)
        {
            // This returns a single tender as JSON, chosen by its key.
            return BusinessControllerContext.Current.TenderInfoController.GetTenderInfoByKey(Key).ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // name is passed to the controller as the grid's filter, next to the paging and order
            // arguments.
            return BusinessControllerContext.Current.TenderInfoController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<BusiTenderInfo>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddTenderInfo(string Name, string TenderCenter, string ProxyOran, string OffDate, string BidOpenDate, string TenderAddress, int PlanProjectKey, int TenderType, int TenderStatus, string TenderTotal, string ContactName, string ContactMode, string Summary)
        {
            // The dates and the total arrive as strings. TenderType and TenderStatus are integer
            // codes the controller receives as given.
            return BusinessControllerContext.Current.TenderInfoController.AddTenderInfo(Name, TenderCenter, ProxyOran, OffDate, BidOpenDate, TenderAddress, PlanProjectKey, TenderType, TenderStatus, TenderTotal, ContactName, ContactMode, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateTenderInfo(int Key, string Name, string TenderCenter, string ProxyOran, string OffDate, string BidOpenDate, string TenderAddress, int PlanProjectKey, int TenderType, int TenderStatus, string TenderTotal, string ContactName, string ContactMode, string Summary)
        {
            // Key selects the tender, and every other argument replaces the stored value.
            return BusinessControllerContext.Current.TenderInfoController.UpdateTenderInfo(Key, Name, TenderCenter, ProxyOran, OffDate, BidOpenDate, TenderAddress, PlanProjectKey, TenderType, TenderStatus, TenderTotal, ContactName, ContactMode, Summary);
        }

        /// <summary>
        /// Deletes the tenders and their bids.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DeleteTenderInfo(string Keys)
        {
            // Keys carries several keys in one string. The controller splits it.
            return BusinessControllerContext.Current.TenderInfoController.DeleteTenderInfo(Keys);
        }

        /// <summary>
        /// The key of the tender whose DBField holds Value, or -1.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // A caller can compare the returned key with the record being edited to tell a clash
            // from the record itself.
            return BusinessControllerContext.Current.TenderInfoController.AjaxValidate(DBField, Value);
        }
    }
}
