/*
 * Serves contact-person (LinkMan) records to page scripts by forwarding each web method to
 * PlatformControllerContext.Current.LinkManController. Reads return JSON text, and writes return
 * the controller's bool. Two grid loaders share the controller's GetPagingData, and one of them
 * adds a Sex filter. The two field-check methods decide locally and make no controller call.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.ComponentModel;

using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// LinkManService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class LinkManService : System.Web.Services.WebService
    {


        [WebMethod]
        public string GetLinkManByKey(int Key)
        {
            return PlatformControllerContext.Current.LinkManController.GetLinkManByKey(Key).ToJson();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridDataOfLinkManManage(int pageIndex, int pageSize, string orderby, string Name,int Sex)
        {
            // Uses the five-argument GetPagingData overload, so this grid filters by both Name and
            // Sex. LoadGridData below calls the four-argument overload with name only.
            return PlatformControllerContext.Current.LinkManController.GetPagingData(pageIndex, pageSize, orderby, Name, Sex).ToJson<ComLinkMan>();
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            return PlatformControllerContext.Current.LinkManController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<ComLinkMan>();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLinkMan(string Code, string Name, int SexKey, string Tel, string Phone, string Email, string Address, string ZipCode, string QQ, string MSN, int LinkManType)
        {
            // Argument order must match the controller's AddLinkMan parameters because every value
            // is positional. SexKey and LinkManType are passed as integers with no range check
            // here.
            return PlatformControllerContext.Current.LinkManController.AddLinkMan(Code, Name, SexKey, Tel, Phone, Email, Address, ZipCode, QQ, MSN, LinkManType);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLinkMan(int Key, string Code, string Name, int SexKey, string Tel, string Phone, string Email, string Address, string ZipCode, string QQ, string MSN, int LinkManType)
        {
            return PlatformControllerContext.Current.LinkManController.UpdateLinkMan(Key, Code, Name, SexKey, Tel, Phone, Email, Address, ZipCode, QQ, MSN, LinkManType);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLinkMan(string Keys)
        {
            return PlatformControllerContext.Current.LinkManController.DeleteLinkMan(Keys);
        }


        [WebMethod(EnableSession = true)]
        public bool ajaxAddValid(string DBField, string Value)
        {
            // Returns true for any DBField and Value. The BullProof branch, the IDCard branch and
            // the fallback all reach the same result, and Value is never read.
            if (DBField == "BullProof")
            {
                return true;
            }
            else if (DBField == "IDCard")
            {
                return true;
            }
            else
            {
                return true;
            }
        }

        [WebMethod(EnableSession = true)]
        public bool ajaxUpdateValid(int Key, string DBField, string Value)
        {
            // Gives the same result as ajaxAddValid for every input. Key and Value are not read,
            // so the outcome does not depend on the record being edited.
            if (DBField == "BullProof")
            {
                return true;
            }
            else if (DBField == "IDCard")
            {
                return true;
            }
            else
            {
                return true;
            }
        }
    }
}
