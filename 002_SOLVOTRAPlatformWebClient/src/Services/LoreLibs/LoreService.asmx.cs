/*
 * Gives browser script access to knowledge entries: each web method hands its arguments unchanged
 * to LibsControllerContext.Current.LoreController and returns that controller's answer, so paging,
 * result shaping and the checks behind each true or false happen there. Add and update first turn
 * the posted string-keyed field values into an int-keyed dictionary through ByMappingKey. The
 * methods that change entries enable session state; the read methods do not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Script.Services;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Services.LoreLibs
{
    /// <summary>
    /// Knowledge entries and statistics (LoreManage, LoreList, LoreAdd/Update, LoreStatistics, WorkSpaceLore) over LoreController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    [ToolboxItem(false)]
    public class LoreService : System.Web.Services.WebService
    {
        //某节点的知识分页，每行为 {Key, 映射Key: 值}
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingData(int pageIndex, int pageSize, string orderby, int NodeKey)
        {
            // The controller already returns a string, which goes back to the client as is with no
            // serialization here.
            return LibsControllerContext.Current.LoreController.GetPagingData(pageIndex, pageSize, orderby, NodeKey);
        }

        [WebMethod]
        public string GetLoreByMainKey(int MainKey)
        {
            return LibsControllerContext.Current.LoreController.GetLoreByMainKey(MainKey);
        }

        //某节点的知识 {Key, Name}，供引用字段选择
        [WebMethod]
        public string GetLoreByNodeKey(int NodeKey)
        {
            return LibsControllerContext.Current.LoreController.GetLoreByNodeKey(NodeKey);
        }

        /// <summary>Values: mapping key -> value of each field of the node.</summary>
        [WebMethod(EnableSession = true)]
        public bool AddLore(int NodeKey, Dictionary<string, object> Values)
        {
            // Values arrives from the client's JSON object, whose keys are always strings;
            // ByMappingKey converts them before the controller sees them.
            return LibsControllerContext.Current.LoreController.AddLore(NodeKey, ByMappingKey(Values));
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLore(int MainKey, Dictionary<string, object> Values)
        {
            return LibsControllerContext.Current.LoreController.UpdateLore(MainKey, ByMappingKey(Values));
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLore(string Keys)
        {
            return LibsControllerContext.Current.LoreController.DeleteLore(Keys);
        }

        //Point: 0 上移, 1 下移
        [WebMethod(EnableSession = true)]
        public bool MoveLore(int MainKey, int Point)
        {
            return LibsControllerContext.Current.LoreController.MoveLore(MainKey, Point);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingDataOfLoreStatistics(int pageIndex, int pageSize, string orderby, string Name, int TypeKey)
        {
            return LibsControllerContext.Current.LoreController.GetPagingDataOfLoreStatistics(pageIndex, pageSize, orderby, Name, TypeKey);
        }

        /// <summary>
        /// Builds an int-keyed copy with the values untouched, e.g. {"12": "abc", "7": 3} becomes
        /// {12: "abc", 7: 3}.
        /// </summary>
        static Dictionary<int, object> ByMappingKey(Dictionary<string, object> values)
        {
            Dictionary<int, object> result = new Dictionary<int, object>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                // Convert.ToInt32 throws on a key that is not a whole number or is outside the int
                // range, and Add throws when two keys such as "7" and "07" convert to the same
                // int, so such a payload fails the call before the controller runs.
                result.Add(Convert.ToInt32(pair.Key), pair.Value);
            }
            return result;
        }
    }
}
