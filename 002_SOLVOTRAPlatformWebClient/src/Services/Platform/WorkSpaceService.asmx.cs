/*
 * Serves the current user's workspace layout: the portlets shown, the portlets that can be added,
 * and the column count. Every method enables session state and none takes a user key, so which
 * user is meant is left to the controller and the session.
 */
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Script.Services;
    using SOLVOTRA.Platform.Controller;

    /// <summary>
    /// The personal workspace (WorkSpace page) over WorkSpaceController: the current user's portlets and columns.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [ScriptService]
    public class WorkSpaceService : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetUserPortlets()
        {
            // Portlet lists come back from the controller and are serialized with ToJson here; the
            // column count and the write calls return plain values.
            return PlatformControllerContext.Current.WorkSpaceController.GetUserPortlets().ToJson();
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPortletsForAdd()
        {
            return PlatformControllerContext.Current.WorkSpaceController.GetPortletsForAdd().ToJson();
        }

        [WebMethod(EnableSession = true)]
        public int GetUserWorkSpaceCols()
        {
            return PlatformControllerContext.Current.WorkSpaceController.GetUserWorkSpaceCols();
        }

        [WebMethod(EnableSession = true)]
        public bool SetUserWorkSpaceCols(int Cols)
        {
            return PlatformControllerContext.Current.WorkSpaceController.SetUserWorkSpaceCols(Cols);
        }

        [WebMethod(EnableSession = true)]
        public bool AddUserPortlets(int Key, int colIndex)
        {
            return PlatformControllerContext.Current.WorkSpaceController.AddUserPortlets(Key, colIndex);
        }

        [WebMethod(EnableSession = true)]
        public bool DelUserPortlets(int Key)
        {
            return PlatformControllerContext.Current.WorkSpaceController.DelUserPortlets(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveUserPortlets(string States)
        {
            // States reaches the controller as one unparsed string; AddUserPortlets likewise
            // passes the portlet key and column index as posted.
            return PlatformControllerContext.Current.WorkSpaceController.MoveUserPortlets(States);
        }
    }
}
