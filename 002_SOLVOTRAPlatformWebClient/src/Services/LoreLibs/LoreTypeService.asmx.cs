/*
 * Serves knowledge types and their nodes to browser script: each web method passes its arguments
 * as posted to LibsControllerContext.Current.LoreTypeController and returns the result,
 * serializing entity results with ToJson here. The two regions mirror each other, with list,
 * by-key, add, update, delete and a validation call first for types and then for nodes. In both
 * regions add, update and delete enable session state, while reads and validation do not.
 * Parameters are bound by name to the JSON the client posts, so renaming one breaks its callers.
 */
using System.ComponentModel;
using System.Web.Script.Services;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.LoreLibs
{
    /// <summary>
    /// Knowledge types and their nodes (LoreTypeManage/Add/Update, LoreNodeUpdate) over LoreTypeController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    [ToolboxItem(false)]
    public class LoreTypeService : System.Web.Services.WebService
    {
        #region 知识类型
        [WebMethod]
        public string GetAllLoreType()
        {
            // Entities come back from the controller and are turned into a JSON string here, so
            // the client receives a string holding JSON.
            return LibsControllerContext.Current.LoreTypeController.GetAllLoreType().ToJson();
        }

        [WebMethod]
        public string GetLoreTypeByKey(int Key)
        {
            return LibsControllerContext.Current.LoreTypeController.GetLoreTypeByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLoreType(string Name, string Code, int ParentKey, string Description, string Summary)
        {
            return LibsControllerContext.Current.LoreTypeController.AddLoreType(Name, Code, ParentKey, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLoreType(int Key, string Name, string Code, int ParentKey, string Description, string Summary)
        {
            return LibsControllerContext.Current.LoreTypeController.UpdateLoreType(Key, Name, Code, ParentKey, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLoreType(int Key)
        {
            return LibsControllerContext.Current.LoreTypeController.DeleteLoreType(Key);
        }

        /// <summary>
        /// DBField and Value go to the controller as posted and its int answer returns unchanged;
        /// AjaxValidateNode does the same for nodes.
        /// </summary>
        [WebMethod]
        public int AjaxValidateType(string DBField, string Value)
        {
            return LibsControllerContext.Current.LoreTypeController.AjaxValidateType(DBField, Value);
        }
        #endregion

        #region 知识节点
        [WebMethod]
        public string GetAllLoreNode()
        {
            return LibsControllerContext.Current.LoreTypeController.GetAllLoreNode().ToJson();
        }

        //节点分页：该类型及其下级类型的节点
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetLoreNodeByLoreType(int pageIndex, int pageSize, string orderby, string Name, int LoreType)
        {
            // The paged result goes through the typed ToJson<LibsLoreNode> overload; filtering by
            // Name and by LoreType with its lower types is done in the controller, not here.
            return LibsControllerContext.Current.LoreTypeController.GetLoreNodeByLoreType(pageIndex, pageSize, orderby, Name, LoreType).ToJson<LibsLoreNode>();
        }

        [WebMethod]
        public string GetLoreNodeByKey(int Key)
        {
            return LibsControllerContext.Current.LoreTypeController.GetLoreNodeByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLoreNode(string Name, string Code, int ParentKey, string Description, string Summary)
        {
            // AddLoreNode sends ParentKey in the place where UpdateLoreNode sends TypeKey; both
            // are passed as posted.
            return LibsControllerContext.Current.LoreTypeController.AddLoreNode(Name, Code, ParentKey, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLoreNode(int Key, string Name, string Code, int TypeKey, string Description, string Summary)
        {
            return LibsControllerContext.Current.LoreTypeController.UpdateLoreNode(Key, Name, Code, TypeKey, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLoreNode(int Key)
        {
            return LibsControllerContext.Current.LoreTypeController.DeleteLoreNode(Key);
        }

        [WebMethod]
        public int AjaxValidateNode(string DBField, string Value)
        {
            return LibsControllerContext.Current.LoreTypeController.AjaxValidateNode(DBField, Value);
        }
        #endregion
    }
}
