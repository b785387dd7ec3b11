/*
 * Manages knowledge entries, each stored as one master row plus detail rows that hold one value
 * per field mapping, and returns them as hand-built JSON strings for node lists, paged grids and
 * per-node count statistics. The master and detail accessors are created lazily on first property
 * access and shared by every method. Reads go through them keyed by NodeKey for masters and by
 * MainKey for details. Adding writes the master first and then one detail per dictionary entry
 * under the new key; updating deletes all of a master's details and re-adds them; deleting removes
 * the master and then its details; moving swaps the Sort value of an entry with its neighbour in
 * the same node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Controller.Platform;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess.Paging;

namespace SOLVOTRA.Platform.Controller.LoreLibs
{
    /// <summary>
    /// 知识库控制器
    /// </summary>
    public class LoreController : BaseController
    {
        /// <summary>
        /// Backing fields for the two accessor properties; each stays null until its property is
        /// first read.
        /// </summary>
        private EntityObjectAccessor<LibsLoreMaster> loreMasterDal;
        private EntityObjectAccessor<LibsLoreDetail> loreDetailDal;

        /// <summary>
        /// 知识数据访问
        /// </summary>
        public EntityObjectAccessor<LibsLoreMaster> LoreMasterDal
        {
            get
            {
                // Lazy creation: the accessor is built on the first read, and later reads return
                // that same instance.
                if (this.loreMasterDal == null)
                {
                    this.loreMasterDal = new EntityObjectAccessor<LibsLoreMaster>();
                }
                return this.loreMasterDal;
            }
        }

        /// <summary>
        /// 知识详细数据访问
        /// </summary>
        public EntityObjectAccessor<LibsLoreDetail> LoreDetailDal
        {
            get
            {
                if (this.loreDetailDal == null)
                {
                    this.loreDetailDal = new EntityObjectAccessor<LibsLoreDetail>();
                }
                return this.loreDetailDal;
            }
        }

        /// <summary>
        /// 根据知识KEY获取知识表数据
        /// </summary>
        public LibsLoreMaster GetLoreMasterByKey(int Key)
        {
            // Loads a single master by its Key column through the accessor's CreateEntity lookup.
            return LoreMasterDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// 根据知识节点KEY获取对应知识数据
        /// </summary>
        public string GetLoreByNodeKey(int NodeKey)
        {
            IList<LibsLoreMaster> lorelist = GetLoreMasterByNodeKey(NodeKey);
            // With no masters for the node this returns an empty array, rather than an opening
            // bracket with no object inside.
            if (lorelist.Count == 0) return "[]";

            // The array opens with "[{" and each later item starts with "},{", so two masters give
            // [{Key..,Name..},{Key..,Name..}] once the closing "}]" is appended.
            StringBuilder sb = new StringBuilder("[{");
            for (int i = 0; i < lorelist.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append("},{");
                }
                // One detail query per master; the Value of whichever detail row comes first is
                // used as the display name, or an empty string when the master has no details.
                IList<LibsLoreDetail> details = LoreDetailDal.EntitiesAccessor.Query("MainKey", lorelist[i].Key);
                object Name = details.Count > 0 ? details[0].Value : "";
                // Key is written as a bare number, while Name goes through ToJson.
                sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), lorelist[i].Key, JsonFormatExtensions.ToJson("Name"), JsonFormatExtensions.ToJson(Name));
            }

            sb.Append("}]");

            return sb.ToString();

        }

        /// <summary>
        /// 根据知识KEY获取知识详细表数据
        /// </summary>
        public IList<LibsLoreDetail> GetLoreDetailByMasterKey(int MasterKey)
        {
            return LoreDetailDal.EntitiesAccessor.Query("MainKey", MasterKey);
        }

        /// <summary>
        /// 根据知识Key获取知识数据
        /// </summary>
        public string GetLoreByMainKey(int MainKey)
        {
            // Builds one object: Key holds the master key, and each detail adds a property named
            // by its MappingKey holding its raw Value as a string. For master 7 with details
            // mapped to 3 and 5, the object has Key 7 followed by properties 3 and 5.
            IList<LibsLoreDetail> llslist = GetLoreDetailByMasterKey(MainKey);

            StringBuilder sb = new StringBuilder("{");
            sb.AppendFormat("{0}:{1}", JsonFormatExtensions.ToJson("Key"), MainKey);
            for (int i = 0; i < llslist.Count; i++)
            {
                sb.AppendFormat(",{0}:{1}", JsonFormatExtensions.ToJson(llslist[i].MappingKey.ToString()), JsonFormatExtensions.ToJson(llslist[i].Value.ToString()));
            }
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// 根据知识类型进行分页
        /// </summary>
        public string GetPagingData(int pageIndex, int pageSize, string orderby, int NodeKey)
        {
            // Pages the masters of one node through a parameterized filter; orderby, pageSize and
            // pageIndex are passed to the paging call as given.
            EntityPagingData<LibsLoreMaster> entitylist = LoreMasterDal.EntitiesAccessor.QueryPaging(" (NodeKey = @nodeKey) ", pageSize, pageIndex, orderby
                , new System.Data.Common.DbParameter[] { LoreMasterDal.Database.CreateParameter("@nodeKey", NodeKey) });

            LibsLoreMaster[] mlambda = entitylist.Entities;

            StringBuilder jsonsb = new StringBuilder();

            for (int i = 0; i < mlambda.Length; i++)
            {
                if (i > 0) jsonsb.Append(",");
                // Each master on the page becomes the object built by GetLoreDetailByMainKey, so a
                // page of n masters runs n detail queries plus one mapping lookup per detail.
                jsonsb.Append(GetLoreDetailByMainKey(mlambda[i].Key));
            }

            // The envelope holds total, which is the paging result's RowCount, and rows, which
            // holds only the current page's objects.
            string result = "{ "
            + string.Format("{0}: {1}, {2}: [{3}]"
                    , JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(entitylist.RowCount)
                    , JsonFormatExtensions.ToJson("rows"), jsonsb.ToString())
            + " }";

            return result;
        }

        /// <summary>
        /// 根据知识Key获取知识数据
        /// </summary>
        public string GetLoreDetailByMainKey(int MainKey)
        {
            IList<LibsLoreDetail> llslist = GetLoreDetailByMasterKey(MainKey);

            StringBuilder sb = new StringBuilder("{");
            sb.AppendFormat("{0}:{1}", JsonFormatExtensions.ToJson("Key"), MainKey);
            for (int i = 0; i < llslist.Count; i++)
            {
                // Same shape as GetLoreByMainKey, except that each value first passes through
                // ProcessFieldValue, so multi-select fields come out as display values.
                sb.AppendFormat(",{0}:{1}", JsonFormatExtensions.ToJson(llslist[i].MappingKey.ToString()), JsonFormatExtensions.ToJson(ProcessFieldValue(llslist[i])));
            }
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// 处理字段的值
        /// </summary>
        public string ProcessFieldValue(LibsLoreDetail loredetail)
        {
            // Looks up the detail's field mapping to learn its field type. Type 1 holds
            // comma-separated references to other entries, which are replaced by their display
            // values; any other type is returned as the stored string.
            LibsLoreNodeFieldMapping mapping = LibsControllerContext.Current.LoreFieldController.GetLoreNodeFieldMappingByKey(loredetail.MappingKey);
            string Value = loredetail.Value.ToString();
            if (mapping.FieldType == 1)
            {
                // Empty segments are dropped and the result is rejoined with commas, so "12,,15"
                // becomes the values found for entries 12 and 15. An entry with no details
                // contributes an empty string between the commas.
                string[] strs = Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                Value = "";
                for (int i = 0; i < strs.Length; i++)
                {
                    if (i != 0)
                    {
                        Value += ",";
                    }
                    Value += GetFieldValue(strs[i]);
                }
            }
            return Value;
        }

        /// <summary>
        /// 获取多选知识的字段Value
        /// </summary>
        public string GetFieldValue(string va)
        {
            string result = "";
            // Treats the string as a MainKey and returns the Value of that entry's first detail
            // row, or an empty string when the entry has none.
            IList<LibsLoreDetail> loredetaillist = LoreDetailDal.EntitiesAccessor.Query("MainKey", va);
            if (loredetaillist.Count > 0)
            {
                result = loredetaillist[0].Value.ToString();
            }
            return result;
        }
        /// <summary>
        /// 根据知识节点获取知识数量
        /// </summary>
        public string GetPagingDataOfLoreStatistics(int pageIndex
            , int pageSize
            , string orderby
            , string Name, int TypeKey)
        {
            // Gets one page of nodes for the name and type filter; each node becomes a row with
            // its master count, and subsum adds up those counts for this page only.
            EntityPagingData<LibsLoreNode> pagingdata = LibsControllerContext.Current.LoreTypeController.GetLoreNodeByLoreType(pageIndex, pageSize, orderby, Name, TypeKey);
            LibsLoreNode[] mlambda = pagingdata.Entities;

            StringBuilder jsonsb = new StringBuilder();
            StringBuilder footerjsonsb = new StringBuilder();
            int subsum = 0;
            int loresum = 0;
            for (int i = 0; i < mlambda.Length; i++)
            {
                if (i > 0) jsonsb.Append(",");
                jsonsb.Append(GetLoreNodeCountByNodeKey(mlambda[i]));
                // Repeats the NodeKey query that GetLoreNodeCountByNodeKey has just run, this time
                // to add to the page subtotal.
                subsum += LoreMasterDal.EntitiesAccessor.Query("NodeKey", mlambda[i].Key).Count;
            }

            footerjsonsb.Append("{");
            // The unpaged node list for the same filter feeds the grand total. With nodes holding
            // 2, 3 and 4 entries and a page size of 2, the first page shows a subtotal of 5 and a
            // total of 9.
            IList<LibsLoreNode> Nodelist = LibsControllerContext.Current.LoreTypeController.GetLoreNodeByLoreType(Name, TypeKey);
            for (int i = 0; i < Nodelist.Count; i++)
            {
                loresum += LoreMasterDal.EntitiesAccessor.Query("NodeKey", Nodelist[i].Key).Count;
            }
            // The footer is two objects, a subtotal row and a total row, with their labels in Name
            // and their sums in Count, matching the fields of the data rows.
            footerjsonsb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Name"), JsonFormatExtensions.ToJson("小计"), JsonFormatExtensions.ToJson("Count"), JsonFormatExtensions.ToJson(subsum));
            footerjsonsb.Append("},{");
            footerjsonsb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Name"), JsonFormatExtensions.ToJson("总计"), JsonFormatExtensions.ToJson("Count"), JsonFormatExtensions.ToJson(loresum));
            footerjsonsb.Append("}");


            // Same total and rows envelope as GetPagingData, with the footer array added.
            string result = "{ "
            + string.Format("{0}: {1}, {2}: [{3}], {4}: [{5}]"
                    , JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(pagingdata.RowCount)
                    , JsonFormatExtensions.ToJson("rows"), jsonsb.ToString()
                    , JsonFormatExtensions.ToJson("footer"), footerjsonsb.ToString())
            + " }";

            return result;
        }

        /// <summary>
        /// 根据节点Key获取知识主题
        /// </summary>
        public IList<LibsLoreMaster> GetLoreMasterByNodeKey(int NodeKey)
        {
            return LoreMasterDal.EntitiesAccessor.Query("NodeKey", NodeKey);
        }

        /// <summary>
        /// 根据知识节点Key获取知识数量
        /// </summary>
        public string GetLoreNodeCountByNodeKey(LibsLoreNode Node)
        {
            IList<LibsLoreMaster> lorelist = GetLoreMasterByNodeKey(Node.Key);

            StringBuilder sb = new StringBuilder("{");
            // Key and Count both pass through ToJson here, unlike GetLoreByNodeKey, which writes
            // Key as a bare number.
            sb.AppendFormat("{0}:{1},{2}:{3},{4}:{5}", JsonFormatExtensions.ToJson("Key"), JsonFormatExtensions.ToJson(Node.Key), JsonFormatExtensions.ToJson("Name"), JsonFormatExtensions.ToJson(Node.Name), JsonFormatExtensions.ToJson("Count"), JsonFormatExtensions.ToJson(lorelist.Count));
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// 添加知识库
        /// </summary>
        public bool AddLore(int NodeKey, Dictionary<int, object> dic)
        {
            LibsLoreMaster lore = LoreMasterDal.EntitiesAccessor.CreateEntity();
            // The new Key is the current maximum Key plus one, computed in code, and the same
            // value is passed to every detail insert below.
            int NewWorkKey = Convert.ToInt32(LoreMasterDal.GetMaxValue("Key")) + 1;
            lore.Key = NewWorkKey;
            lore.NodeKey = NodeKey;
            // Sort is one more than the highest Sort in the node. DefaultIfEmpty makes an empty
            // node yield 0, so the first entry gets Sort 1, and with existing sorts 1, 2 and 4 the
            // next entry gets 5.
            lore.Sort = LoreMasterDal.EntitiesAccessor.Query("NodeKey", NodeKey).Select(m => m.Sort).DefaultIfEmpty().Max() + 1;
            lore.Remark = "";
            lore.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            lore.CreateDate = DateTime.Now;
            lore.ModifyDate = DateTime.Now;
            int result = LoreMasterDal.EntitiesAccessor.AddEntity(lore);
            // If the master insert affects no rows, no details are written.
            if (result == 0) return false;

            int flag = 0;
            //添加知识详细
            foreach (KeyValuePair<int, object> pair in dic)
            {
                // Each dictionary entry is a MappingKey and its value, and becomes one detail row
                // under the new master key.
                bool reduser = AddLoreDetail(NewWorkKey, pair.Key, pair.Value);
                if (reduser) flag++;
            }

            // True only when every detail insert succeeded. A failed detail leaves the master and
            // the other details in place, and an empty dictionary returns true.
            return flag == dic.Count;
        }

        /// <summary>
        /// 添加知识详细
        /// </summary>
        public bool AddLoreDetail(int MainKey, int MappingKey, object Value)
        {
            LibsLoreDetail loredetail = LoreDetailDal.EntitiesAccessor.CreateEntity();
            loredetail.MainKey = MainKey;
            loredetail.MappingKey = MappingKey;
            loredetail.Value = Value;
            loredetail.Remark = "";
            loredetail.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            loredetail.CreateDate = DateTime.Now;
            loredetail.ModifyDate = DateTime.Now;
            int result = LoreDetailDal.EntitiesAccessor.AddEntity(loredetail);
            // Success means the insert reported at least one affected row.
            return result > 0;
        }

        /// <summary>
        /// 修改知识
        /// </summary>
        public bool UpdateLore(int MainKey, Dictionary<int, object> dic)
        {
            // Replaces rather than edits: all existing details of the master are deleted first,
            // and if any deletion fails nothing is re-added.
            bool result = DeleteLoreDetail(MainKey);    //删除知识详细表 

            if (!result) return false;

            //添加知识详细表  
            int flag = 0;
            foreach (KeyValuePair<int, object> pair in dic)
            {
                bool reduser = AddLoreDetail(MainKey, pair.Key, pair.Value);
                if (reduser) flag++;
            }


            // An empty dictionary leaves the master with no details and still returns true,
            // provided the deletions succeeded.
            return flag == dic.Count;
        }

        /// <summary>
        /// 删除多个知识
        /// </summary>
        public bool DeleteLore(string Keys)
        {
            // Keys is a comma-separated list such as "3,8"; empty segments are skipped, and a
            // non-numeric segment makes Convert.ToInt32 throw.
            string[] strs = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < strs.Length; i++)
            {
                int key = Convert.ToInt32(strs[i]);
                // Each master is deleted before its details, and the loop stops at the first
                // master that cannot be deleted, leaving the keys before it already removed.
                if (!DeleteLoreMasterByKey(key))
                {
                    return false;
                }
                bool reduser = DeleteLoreDetail(key);
                if (reduser)
                    result++;
            }
            // True only when every master's details were also deleted; a master with no details
            // counts as success because DeleteLoreDetail returns true for an empty list.
            return result == strs.Length;
        }

        /// <summary>
        /// 删除知识详细
        /// </summary>
        public bool DeleteLoreDetail(int MainKey)
        {
            IList<LibsLoreDetail> loredetaillist = GetLoreDetailByMasterKey(MainKey);

            int flag = 0;
            for (int i = 0; i < loredetaillist.Count; i++)
            {
                flag += LoreDetailDal.EntitiesAccessor.DeleteEntity(loredetaillist[i].PrimaryKey);
            }
            // Compares the summed affected-row counts with the number of rows found, so zero
            // details gives 0 == 0 and returns true.
            return flag == loredetaillist.Count;
        }

        /// <summary>
        /// 根据KEY删除知识
        /// </summary>
        public bool DeleteLoreMasterByKey(int Key)
        {
            LibsLoreMaster lore = GetLoreMasterByKey(Key);
            // Loads the master first so the delete can use its primary key object.
            IEntityKey entitykey = lore.PrimaryKey;
            int result = loreMasterDal.EntitiesAccessor.DeleteEntity(entitykey);


            return result > 0;
        }

        /// <summary>
        /// 移动
        /// </summary>
        public bool MoveLore(int MainKey, int Point) //Point=0表示向上,Point=1表示向下
        {
            try
            {
                LibsLoreMaster ll = GetLoreMasterByKey(MainKey);
                int sort = 0;

                // Point 0 targets the entry whose Sort is one lower, and any other value the entry
                // one higher; an entry at Sort 3 moving up swaps with the entry at Sort 2 in the
                // same node.
                if (Point == 0)
                {
                    sort = ll.Sort - 1;
                }
                else
                {
                    sort = ll.Sort + 1;
                }

                IList<LibsLoreMaster> llm = LoreMasterDal.EntitiesAccessor.Query("(NodeKey =@nodeKey AND Sort =@sort)", LoreMasterDal.Database.CreateParameter("@nodeKey", ll.NodeKey), LoreMasterDal.Database.CreateParameter("@sort", sort));


                // When no entry has exactly that Sort, for example at either end of the list or
                // across a gap in the numbering, nothing changes and false is returned.
                if (llm.Count == 0)
                {
                    return false;
                }

                LibsLoreMaster ll2 = llm[0];

                // Swaps the two Sort values and saves both rows; the update results are not
                // checked, so only an exception makes the method return false.
                int tmp = 0;
                tmp = ll.Sort;
                ll.Sort = ll2.Sort;
                ll2.Sort = tmp;

                LoreMasterDal.EntitiesAccessor.UpdateEntity(ll);
                LoreMasterDal.EntitiesAccessor.UpdateEntity(ll2);
            }
            catch
            {
                // Any exception raised during the lookups or the updates is reported as false.
                return false;
            }
            return true;
        }
    }
}
