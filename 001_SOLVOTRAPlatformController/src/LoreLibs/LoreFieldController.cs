/*
 * Maintains lore field definitions and the mappings that attach a field or another node to a lore
 * node, each through its own lazily created accessor. Both record kinds follow one pattern: paging
 * or listing queries, key lookup through CreateEntity, inserts keyed one above the current
 * maximum, updates that rewrite the editable columns, and comma-separated deletes that run a
 * single-key delete per key. A mapping's FieldType decides which of its columns are kept. A
 * mapping cannot be deleted while lore detail rows still point at it. The data-type methods turn
 * data dictionary rows into a nested JSON tree.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using SOLVOTRA.ORM.Engine.Common;

using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Utility;
using System.Text;

namespace SOLVOTRA.Platform.Controller.LoreLibs
{
    // ControllerInfo:Controller of LoreObject
    /// <summary>
    /// Express information of the lore field,such as the lore of companyInfo
    /// </summary>
    public class LoreFieldController : BaseController
    {
        #region Properties

        /// <summary>
        /// Null until LoreFieldDal is first read; after that the same accessor serves every
        /// LibsLoreField call on this controller instance.
        /// </summary>
        private EntityObjectAccessor<LibsLoreField> loreFieldDal;

        public EntityObjectAccessor<LibsLoreField> LoreFieldDal
        {
            get
            {
                if (loreFieldDal == null)
                {
                    loreFieldDal = new EntityObjectAccessor<LibsLoreField>();
                }
                return loreFieldDal;
            }
        }

        /// <summary>
        /// Same lazy pattern for mapping records, kept separate from the field accessor.
        /// </summary>
        private EntityObjectAccessor<LibsLoreNodeFieldMapping> loreNodeFieldMappingDal;

        public EntityObjectAccessor<LibsLoreNodeFieldMapping> LoreNodeFieldMappingDal
        {
            get
            {
                if (loreNodeFieldMappingDal == null)
                {
                    loreNodeFieldMappingDal = new EntityObjectAccessor<LibsLoreNodeFieldMapping>();
                }
                return loreNodeFieldMappingDal;
            }
        }

        #endregion Properties

        #region LoreField

        /// <summary>
        /// 获取字段信息表的分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public EntityPagingData<LibsLoreField> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Matches any Name containing the text, so an empty name matches every row whose Name
            // is not null. QueryPaging expects pageSize before pageIndex.
            var pagingData = LoreFieldDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ",
                                                                                 pageSize, pageIndex, orderby, LoreFieldDal.Database.CreateParameter("@name", name));
            return pagingData;
        }

        /// <summary>
        /// 通过Key 查找的信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public LibsLoreField GetLoreFieldByKey(int Key)
        {
            return LoreFieldDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 获取字段信息表所有信息
        /// </summary>
        /// <returns></returns>
        public IList<LibsLoreField> GetAllLoreField()
        {
            // Returns the whole table with no paging or filter.
            return LoreFieldDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// 增加字段信息
        /// </summary>
        /// <returns></returns>
        public bool AddLoreField(string Name, string Code, int DataType, int IsNullable, string ValidType, int MaxLength, int Rows, int Cols, string Description, string Summary)
        {
            var entity = LoreFieldDal.EntitiesAccessor.CreateEntity();
            // One above the current largest Key, e.g. a maximum of 17 gives 18.
            entity.Key = Convert.ToInt32(LoreFieldDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            entity.Code = Code;
            // Convert.ToByte throws OverflowException for values outside 0 to 255.
            entity.DataType = Convert.ToByte(DataType);
            // Only 1 maps to true; 0, 2 or any other value stores false.
            entity.IsNullable = IsNullable == 1 ? true : false;
            entity.ValidType = ValidType;
            entity.MaxLength = MaxLength;
            entity.Rows = Rows;
            entity.Cols = Cols;
            entity.Description = Description;
            entity.Summary = Summary;
            // Remark is not a parameter and is stored as an empty string.
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            var result = LoreFieldDal.EntitiesAccessor.AddEntity(entity);
            return (result > 0);
        }

        /// <summary>
        /// 修改字段信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool UpdateLoreField(int Key, string Name, string Code, int DataType, int IsNullable, string ValidType, int MaxLength, int Rows, int Cols, string Description, string Summary)
        {

            // Loads the stored record so CreateUser and CreateDate keep their values while the
            // columns below are rewritten.
            var entity = GetLoreFieldByKey(Key);

            entity.Name = Name;
            entity.Code = Code;
            entity.DataType = Convert.ToByte(DataType);
            entity.IsNullable = IsNullable == 1 ? true : false;
            entity.ValidType = ValidType;
            entity.MaxLength = MaxLength;
            entity.Rows = Rows;
            entity.Cols = Cols;
            entity.Description = Description;
            entity.Summary = Summary;
            // Any stored Remark is replaced by an empty string on every update.
            entity.Remark = "";

            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            var result = LoreFieldDal.EntitiesAccessor.UpdateEntity(entity);
            return (result > 0);
        }


        /// <summary>
        /// 删除字段信息
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteLoreField(string Keys)
        {
            // "5,,8" gives two keys, and an empty string gives none and returns true. The result
            // is true only when the delete of each key reports success.
            string[] keys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                // A non-numeric entry throws here, and keys handled before it stay deleted.
                bool result = DeleteLoreField(Convert.ToInt32(keys[i]));
                if (result) success++;
            }
            return success == keys.Length;
        }

        /// <summary>
        /// 删除字段信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteLoreField(int Key)
        {
            var entity = GetLoreFieldByKey(Key);
            var primaryKey = entity.PrimaryKey;
            // Deletes by the loaded entity's primary key object; a positive row count means
            // success.
            var result = LoreFieldDal.EntitiesAccessor.DeleteEntity(primaryKey);
            return (result > 0);
        }

        #endregion LoreField

        #region LoreNodeFieldMapping

        /// <summary>
        /// 通过Key 查找的信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public LibsLoreNodeFieldMapping GetLoreNodeFieldMappingByKey(int Key)
        {
            // Single-record lookup that the mapping update and delete both start from.
            return LoreNodeFieldMappingDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 获取节点字段映射的分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="NodeKey"></param>
        /// <returns></returns>
        public EntityPagingData<LibsLoreNodeFieldMapping> GetPagingDataOfLoreNodeFieldMapping(int pageIndex, int pageSize, string orderby, int NodeKey)
        {
            // Exact match on NodeKey, paged in the same way as the field list.
            var pagingData = LoreNodeFieldMappingDal.EntitiesAccessor.QueryPaging("(NodeKey = @nodeKey)",
                                                                                 pageSize, pageIndex, orderby, LoreNodeFieldMappingDal.Database.CreateParameter("@nodeKey", NodeKey));
            return pagingData;
        }

        /// <summary>
        /// 通过节点Key 获取节点字段映射
        /// </summary>
        /// <returns></returns>
        public IList<LibsLoreNodeFieldMapping> GetLoreNodeFieldMappingByNodeKey(int NodeKey)
        {
            // Unpaged list of every mapping for one node.
            return LoreNodeFieldMappingDal.EntitiesAccessor.Query("NodeKey", NodeKey);
        }

        /// <summary>
        /// 增加字段信息
        /// </summary>
        /// <returns></returns>
        public bool AddLoreNodeFieldMapping(int NodeKey, int FieldType, int MappingNodeKey, int ShowType, int IsNullable, int Cols, int IsMultiple, int MappingFieldKey, string MappingName)
        {
            var entity = LoreNodeFieldMappingDal.EntitiesAccessor.CreateEntity();
            // Same key rule as AddLoreField: one above the current largest mapping Key.
            entity.Key = Convert.ToInt32(LoreNodeFieldMappingDal.GetMaxValue("Key")) + 1;
            entity.NodeKey = NodeKey;
            entity.FieldType = Convert.ToByte(FieldType);
            // FieldType 0 keeps only the mapped field key and clears the node and display
            // settings, e.g. FieldType 0 with MappingNodeKey 12 stores MappingNodeKey 0 and keeps
            // the caller's MappingFieldKey.
            if (FieldType == 0)
            {
                entity.MappingNodeKey = 0;
                entity.ShowType = 0;
                entity.IsNullable = false;
                entity.Cols = 0;
                entity.IsMultiple = false;
                entity.MappingFieldKey = MappingFieldKey;
            }
            else
            {
                // Any non-zero FieldType stores the mapped node and display settings and forces
                // MappingFieldKey to 0, so the caller's MappingFieldKey is discarded.
                entity.MappingNodeKey = MappingNodeKey;
                // ShowType goes through the same byte conversion and throws outside 0 to 255.
                entity.ShowType = Convert.ToByte(ShowType);
                entity.IsNullable = IsNullable == 1 ? true : false;
                entity.Cols = Cols;
                entity.IsMultiple = IsMultiple == 1 ? true : false;
                entity.MappingFieldKey = 0;
            }
            // MappingName is stored whatever the FieldType.
            entity.MappingName = MappingName;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            var result = LoreNodeFieldMappingDal.EntitiesAccessor.AddEntity(entity);
            return (result > 0);
        }

        /// <summary>
        /// 修改字段信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool UpdateLoreNodeFieldMapping(int Key, int FieldType, int MappingNodeKey, int ShowType, int IsNullable, int Cols, int IsMultiple, int MappingFieldKey, string MappingName)
        {

            // NodeKey is not a parameter, so an update never moves a mapping to another node.
            var entity = GetLoreNodeFieldMappingByKey(Key);
            entity.FieldType = Convert.ToByte(FieldType);
            // Same FieldType split as AddLoreNodeFieldMapping; changing a mapping from a non-zero
            // type to 0 clears its node and display settings.
            if (FieldType == 0)
            {
                entity.MappingNodeKey = 0;
                entity.ShowType = 0;
                entity.IsNullable = false;
                entity.Cols = 0;
                entity.IsMultiple = false;
                entity.MappingFieldKey = MappingFieldKey;
            }
            else
            {
                entity.MappingNodeKey = MappingNodeKey;
                entity.ShowType = Convert.ToByte(ShowType);
                entity.IsNullable = IsNullable == 1 ? true : false;
                entity.Cols = Cols;
                entity.IsMultiple = IsMultiple == 1 ? true : false;
                entity.MappingFieldKey = 0;
            }
            entity.MappingName = MappingName;
            // Remark is reset to empty, as in UpdateLoreField.
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            var result = LoreNodeFieldMappingDal.EntitiesAccessor.UpdateEntity(entity);
            return (result > 0);
        }

        /// <summary>
        /// 删除字段信息
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteLoreNodeFieldMapping(string Keys)
        {
            // A mapping still in use makes its single delete return false, so "4,9" with 9 in use
            // removes 4 and returns false.
            string[] keys = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int success = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                bool result = DeleteLoreNodeFieldMapping(Convert.ToInt32(keys[i]));
                if (result) success++;
            }
            return success == keys.Length;
        }

        /// <summary>
        /// 删除字段信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteLoreNodeFieldMapping(int Key)
        {
            // Looks in the lore detail table, reached through LibsControllerContext, for rows
            // whose MappingKey equals this mapping's Key.
            var details = LibsControllerContext.Current.LoreController.LoreDetailDal.EntitiesAccessor.Query("MappingKey", Key);
            if (details.Count > 0)
            {
                // An in-use mapping is left in place and reported as a failed delete.
                return false;
            }
            else
            {
                var entity = GetLoreNodeFieldMappingByKey(Key);
                var primaryKey = entity.PrimaryKey;
                var result = LoreNodeFieldMappingDal.EntitiesAccessor.DeleteEntity(primaryKey);
                return (result > 0);
            }
        }

        /// <summary>
        /// 获取字段数据类型列表
        /// </summary>
        /// <returns></returns>
        public string GetFieldDataType()
        {
            // Takes the distinct Value6 values of data dictionary detail rows with MainKey 33,
            // ordered by the smallest Key in each group, so each group appears where its first row
            // was entered.
            DbCommand cmd = PlatformControllerContext.Current.DataDictionaryController.DataDictDetailDal.
                           EntitiesAccessor.Database.CreateCommand("SELECT Value6 AS Name FROM Sys_DataDictDetail WHERE MainKey = 33 GROUP BY Value6 ORDER BY MIN([Key])");
            var dt = PlatformControllerContext.Current.DataDictionaryController.DataDictDetailDal.
                           EntitiesAccessor.Database.ExecuteDataTable(cmd);
            // Builds the JSON array by hand: each group becomes
            // {"id":"m<index>","text":<Value6>,"children":[...]}, with "},{" between groups. For
            // example, two groups give [{"id":"m0",...},{"id":"m1",...}], and no rows gives [{}].
            StringBuilder strJson = new StringBuilder("[{");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i > 0)
                {
                    strJson.Append("},{");
                }
                // Each group's children come from GetFieldDataTypeByTypeName, which runs one
                // further query per group; strings go through ToJson, so Json.NET quotes and
                // escapes them.
                strJson.AppendFormat("{0}:{1},{2}:{3},{4}:[{5}]", "id".ToJson(), ("m" + i).ToString().ToJson(), "text".ToJson(), dt.Rows[i][0].ToString().ToJson(), "children".ToJson(), GetFieldDataTypeByTypeName(dt.Rows[i][0].ToString()));
            }
            dt.Dispose();
            dt.Clear();
            strJson.Append("}]");
            return strJson.ToString();
        }

        /// <summary>
        /// 通过类型名称获取具体类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetFieldDataTypeByTypeName(string name)
        {
            var details = PlatformControllerContext.Current.DataDictionaryController.DataDictDetailDal.
                           EntitiesAccessor.Query("Value6", name);
            // Produces the inside of a JSON array, one {"id":Key,"text":Name} object per detail
            // whose Value6 equals name, e.g. keys 5 and 6 give
            // {"id":5,"text":...},{"id":6,"text":...}. No match gives {}, which the caller wraps
            // in brackets.
            StringBuilder strJson = new StringBuilder("{");
            for (int i = 0; i < details.Count; i++)
            {
                if (i > 0)
                {
                    strJson.Append("},{");
                }
                strJson.AppendFormat("{0}:{1},{2}:{3}", "id".ToJson(), details[i].Key.ToJson(), "text".ToJson(), details[i].Name.ToJson());
            }
            strJson.Append("}");
            return strJson.ToString();
        }

        /// <summary>
        /// Ajax验证字段的合理性
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidateField(string DBField, string Value)
        {
            // Returns the Key of the first field whose DBField column equals Value, or -1 when
            // none does.
            var details = LoreFieldDal.EntitiesAccessor.Query(DBField, Value);
            if (details.Count > 0)
            {
                return details[0].Key;
            }
            return -1;
        }

        /// <summary>
        /// Ajax验证映射的合理性
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidateMapping(string DBField, string Value)
        {
            // Same existence check against mapping records instead of fields.
            var details = LoreNodeFieldMappingDal.EntitiesAccessor.Query(DBField, Value);
            if (details.Count > 0)
            {
                return details[0].Key;
            }
            return -1;
        }
        #endregion LoreNodeFieldMapping
    }
}
