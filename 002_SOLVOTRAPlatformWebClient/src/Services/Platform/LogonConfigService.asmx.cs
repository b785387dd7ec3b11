/*
 * Exposes logon configuration records to browser script as a web service. Each method forwards its
 * arguments to the logon config controller reached through PlatformControllerContext.Current.
 * Reads hand back JSON text made with ToJson, and writes hand back the controller's boolean result
 * unchanged. The service keeps no state of its own, so its methods can be called in any order.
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
    using SOLVOTRA.Platform.Data;

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [ScriptService]
    public class LogonConfigService : System.Web.Services.WebService
    {
        /// <summary>
        /// 加载GridData数据
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Paging, sorting and the name filter are all applied by the controller; this method
            // only turns the returned page into JSON.
            EntityPagingData<SysLogonConfig> paging = PlatformControllerContext.Current.LogonConfigController.GetPagingData(pageIndex, pageSize, orderby, name);

            return paging.ToJson<SysLogonConfig>();
        }

        [WebMethod]
        public string GetLogonConfigByID(int ID)
        {
          // The ID is forwarded unchanged and whatever record comes back is serialized as it is.
          return PlatformControllerContext.Current.LogonConfigController.GetLogonConfigByID(ID).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLogonConfig(string Code, string Key, string Value, string Name, string Description, string Summary)
        {
            // Unlike the two read methods above, the write methods enable session state, so the
            // session is available while the controller runs.
            return PlatformControllerContext.Current.LogonConfigController.AddLogonConfig(Code, Key, Value, Name, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLogonConfig(int ID, string Code, string Key, string Value, string Name, string Description, string Summary)
        {

            return PlatformControllerContext.Current.LogonConfigController.UpdateLogonConfig(ID,Code, Key, Value, Name, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLogonConfig(string IDs)
        {
            // The IDs arrive as one string and are passed on here without any parsing.
            return PlatformControllerContext.Current.LogonConfigController.DeleteLogonConfig(IDs);
        }

        [WebMethod(EnableSession = true)]
        public bool ajaxAddValid(string DBField, string Value)
        {
            return true;
        }

        [WebMethod(EnableSession = true)]
        public bool ajaxUpdateValid(int Key, string DBField, string Value)
        {
            return true;
        }
    }
}
