/*
 * Manages portlets for browser script: paged listing, single lookup, role assignment, add, update,
 * delete and duplicate checks. Each call is forwarded to the portlets controller under
 * PlatformControllerContext.Current. Entity reads are serialized with ToJson, while role reads and
 * all writes pass strings and flags straight through. Every method here enables session state, and
 * the two role methods both key on PortletKey.
 */
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    using System.ComponentModel;
    using System.Web.Services;
    using SOLVOTRA.Platform.Controller;
    using SOLVOTRA.Platform.Data.Entities;
    using SOLVOTRA.ORM.Engine.Common;
    using System.Web.Script.Serialization;
    using System.Web.Script.Services;
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [ScriptService]
    public class PortletsService : System.Web.Services.WebService
    {
       
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingData(int pageIndex, int pageSize, string orderby)
        {
            // Unlike the grid methods of the other services, this one takes no name filter; only
            // index, size and ordering reach the controller.
            EntityPagingData<SysPortlets> paging = PlatformControllerContext.Current.PortletsController.GetPagingData(pageIndex, pageSize, orderby);

            return paging.ToJson<SysPortlets>();
        }

     
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPortletsByKey(int Key)
        {
            // The lookup is serialized with ToJson, and ScriptMethod marks the response as JSON
            // for script callers.
            return PlatformControllerContext.Current.PortletsController.GetPortletsByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public string GetPortletsRoles(int PortletKey)
        {
            // The controller already returns a string, so it is sent on without ToJson.
            return PlatformControllerContext.Current.PortletsController.GetPortletsRoles(PortletKey);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool SetPortletsRoles(int PortletKey,string RoleKeys)
        {
            // RoleKeys arrives as one string and is forwarded unparsed; the boolean comes straight
            // from the controller.
            return PlatformControllerContext.Current.PortletsController.SetPortletsRoles(PortletKey, RoleKeys);
        }

        [WebMethod(EnableSession = true)]
        public bool AddPortlets(string Title, int IconKey, string Href, string Height, int Iniframe, string Description)
        {
            // Height is text and Iniframe an int. The values go to the controller positionally, so
            // their order here must match its parameter order.
            return PlatformControllerContext.Current.PortletsController.AddPortlets(Title, IconKey, Href, Height, Iniframe, Description);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdatePortlets(int Key,string Title, int IconKey, string Href, string Height, int Iniframe,string Description)
        {
            // Same pass-through as AddPortlets, with Key first to select the portlet.
            return PlatformControllerContext.Current.PortletsController.UpdatePortlets(Key,Title, IconKey, Href, Height, Iniframe,Description);
        }

        [WebMethod(EnableSession = true)]
        public bool DeletePortlets(string Keys)
        {
            // Keys is a single string handed on as is.
            return PlatformControllerContext.Current.PortletsController.DeletePortlets(Keys);
        }

        /// <summary>
        /// 检查菜单项字段名称是否有重名
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // The int answer is returned unchanged to the script caller.
            return PlatformControllerContext.Current.PortletsController.AjaxValidate(DBField, Value);
        }
    }
}
