/*
 * Script-callable web service that reads icon data from the platform icon controller and returns
 * it as JSON strings, with session state enabled for both methods.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    /// <summary>
    /// IconService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class IconService : System.Web.Services.WebService
    {
        [WebMethod(EnableSession=true)]
        public string GetIcon(int key)
        {
            // The result of GetIcon for this key is serialized with ToJson, so the client receives
            // a JSON string, not an object.
            return  PlatformContext.Current.IconController.GetIcon(key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public string GetAllIcon()
        {
            return PlatformContext.Current.IconController.GetAllIcon().ToJson();
        }
    }
}
