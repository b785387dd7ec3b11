/*
 * Script-callable ASMX endpoints for knowledge fields and for the mappings that attach fields to
 * knowledge nodes, grouped in two regions. Each method forwards its arguments unchanged to
 * LoreFieldController from LibsControllerContext.Current. Queries return ToJson output or, for the
 * data types, the controller's own string. Writes return the controller's bool and run with
 * session state enabled. Both validation and all reads run without it.
 */
using System.ComponentModel;
using System.Web.Script.Services;
using System.Web.Services;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Services.LoreLibs
{
    /// <summary>
    /// Knowledge fields and node-field mappings (LoreFieldManage/Add, LoreNodeFieldMappingAdd/Update) over LoreFieldController.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    [ToolboxItem(false)]
    public class LoreFieldService : System.Web.Services.WebService
    {
        #region 字段
        /// <summary>
        /// Paged field list filtered by name, serialized with the generic ToJson for the grid.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            return LibsControllerContext.Current.LoreFieldController.GetPagingData(pageIndex, pageSize, orderby, name).ToJson<LibsLoreField>();
        }

        [WebMethod]
        public string GetLoreFieldByKey(int Key)
        {
            // One field as JSON, chosen by its key.
            return LibsControllerContext.Current.LoreFieldController.GetLoreFieldByKey(Key).ToJson();
        }

        [WebMethod]
        public string GetAllLoreField()
        {
            // Every field, unpaged, as one JSON string.
            return LibsControllerContext.Current.LoreFieldController.GetAllLoreField().ToJson();
        }

        //字段数据类型（数据字典 33，按 Value6 分组）
        [WebMethod]
        public string GetFieldDataType()
        {
            // The controller's string is returned as it is, with no ToJson call here.
            return LibsControllerContext.Current.LoreFieldController.GetFieldDataType();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLoreField(string Name, string Code, int DataType, int IsNullable, string ValidType, int MaxLength, int Rows, int Cols, string Description, string Summary)
        {
            // DataType, IsNullable, MaxLength, Rows and Cols are integer settings passed on
            // unchanged. ValidType is a string.
            return LibsControllerContext.Current.LoreFieldController.AddLoreField(Name, Code, DataType, IsNullable, ValidType, MaxLength, Rows, Cols, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLoreField(int Key, string Name, string Code, int DataType, int IsNullable, string ValidType, int MaxLength, int Rows, int Cols, string Description, string Summary)
        {
            // Key selects the field, and every other argument replaces the stored value.
            return LibsControllerContext.Current.LoreFieldController.UpdateLoreField(Key, Name, Code, DataType, IsNullable, ValidType, MaxLength, Rows, Cols, Description, Summary);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLoreField(string Keys)
        {
            // Keys carries several keys in one string. The controller splits it.
            return LibsControllerContext.Current.LoreFieldController.DeleteLoreField(Keys);
        }

        [WebMethod]
        public int AjaxValidateField(string DBField, string Value)
        {
            // This returns the controller's int for the given column and value. Unlike the write
            // methods, it does not enable session state.
            return LibsControllerContext.Current.LoreFieldController.AjaxValidateField(DBField, Value);
        }
        #endregion

        #region 节点字段映射
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPagingDataOfLoreNodeFieldMapping(int pageIndex, int pageSize, string orderby, int NodeKey)
        {
            // Paged mappings of one node, chosen by NodeKey.
            return LibsControllerContext.Current.LoreFieldController.GetPagingDataOfLoreNodeFieldMapping(pageIndex, pageSize, orderby, NodeKey).ToJson<LibsLoreNodeFieldMapping>();
        }

        [WebMethod]
        public string GetLoreNodeFieldMappingByNodeKey(int NodeKey)
        {
            // Every mapping of one node, unpaged, as one JSON string.
            return LibsControllerContext.Current.LoreFieldController.GetLoreNodeFieldMappingByNodeKey(NodeKey).ToJson();
        }

        [WebMethod]
        public string GetLoreNodeFieldMappingByKey(int Key)
        {
            // One mapping as JSON, chosen by its own key.
            return LibsControllerContext.Current.LoreFieldController.GetLoreNodeFieldMappingByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddLoreNodeFieldMapping(int NodeKey, int FieldType, int MappingNodeKey, int ShowType, int IsNullable, int Cols, int IsMultiple, int MappingFieldKey, string MappingName)
        {
            // NodeKey is the node that gets the field. MappingNodeKey and MappingFieldKey name the
            // mapped node and field, and the flags and Cols are integers passed on unchanged.
            return LibsControllerContext.Current.LoreFieldController.AddLoreNodeFieldMapping(NodeKey, FieldType, MappingNodeKey, ShowType, IsNullable, Cols, IsMultiple, MappingFieldKey, MappingName);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdateLoreNodeFieldMapping(int Key, int FieldType, int MappingNodeKey, int ShowType, int IsNullable, int Cols, int IsMultiple, int MappingFieldKey, string MappingName)
        {
            // Update takes the mapping's Key and no NodeKey, so this call cannot move a mapping to
            // another node.
            return LibsControllerContext.Current.LoreFieldController.UpdateLoreNodeFieldMapping(Key, FieldType, MappingNodeKey, ShowType, IsNullable, Cols, IsMultiple, MappingFieldKey, MappingName);
        }

        [WebMethod(EnableSession = true)]
        public bool DeleteLoreNodeFieldMapping(string Keys)
        {
            // Keys carries several mapping keys in one string. The controller splits it.
            return LibsControllerContext.Current.LoreFieldController.DeleteLoreNodeFieldMapping(Keys);
        }
        #endregion
    }
}
