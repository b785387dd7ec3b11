/*
 * Manages work instruction records with their units and check items. It creates them by copying
 * units and items from the norm library, reads them back as a flat JSON row list, updates item
 * results, tallies accord values and deletes them in cascade. Three accessors are created on first
 * use and shared by every method. Creation runs AddWorkInstr, then AddSubProjectUnit, then
 * AddSubProjectItem, each giving a new row the largest existing Key plus 1. Reading and deleting
 * walk the same chain: instruction, its units by InstrKey, each unit's items by UnitKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;
using System.Collections;
using SOLVOTRA.ORM.Engine.Common;
using System.Data.Common;
using System.Data;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// 工程的作业指导书
    /// </summary>
    public class SubProjectWorkInstructionController
    {
        /// <summary>
        /// 工艺工法文件
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectWorkInstruction> projSubProjectWorkInstructionDal;
        /// <summary>
        /// Backing field for ProjWorkInstrUnitDal, not for a separate accessor; it stays null until
        /// that property is first read.
        /// </summary>
        private EntityObjectAccessor<ProjWorkInstrUnit> projWorkInstrDal;
        private EntityObjectAccessor<ProjWorkInstrItem> projWorkInstrItemDal;
        #region P3 工艺工法文件访问器
        /// <summary>
        /// Each of the three properties builds its accessor on first read and returns that same
        /// object afterwards, so methods go through the properties rather than the fields.
        /// </summary>
        public EntityObjectAccessor<ProjSubProjectWorkInstruction> ProjSubProjectWorkInstructionDal
        {
            get
            {
                if (projSubProjectWorkInstructionDal == null)
                {
                    projSubProjectWorkInstructionDal = new EntityObjectAccessor<ProjSubProjectWorkInstruction>();
                }
                return projSubProjectWorkInstructionDal;
            }
        }
        public EntityObjectAccessor<ProjWorkInstrUnit> ProjWorkInstrUnitDal
        {
            get
            {
                if (projWorkInstrDal == null)
                {
                    projWorkInstrDal = new EntityObjectAccessor<ProjWorkInstrUnit>();
                }
                return projWorkInstrDal;
            }
        }
        public EntityObjectAccessor<ProjWorkInstrItem> ProjWorkInstrItemDal
        {
            get
            {
                if (projWorkInstrItemDal == null)
                {
                    projWorkInstrItemDal = new EntityObjectAccessor<ProjWorkInstrItem>();
                }
                return projWorkInstrItemDal;
            }
        }
        #endregion //P3
        #region P3 工艺工法文件数据读取
        #region 获取 工艺工法文件 数据
        /// <summary>
        /// 根据 Key  获取 工艺工法文件的数据
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>工艺工法文件表</returns>
        public ProjSubProjectWorkInstruction GetWorkInstructionByKey(int Key)
        {
            // Loads by the Key column; the update methods below change fields on the object this
            // returns and pass it back to UpdateEntity.
            return ProjSubProjectWorkInstructionDal.CreateEntity("Key", Key);  
        }
        /// <summary>
        /// 根据查询条件，排序方式，和分页获取对应的工艺工法文件
        /// </summary>
        /// <param name="pageIndex">页码,0 page is 1</param>
        /// <param name="pageSize">每页的大小,-1 is all</param>
        /// <param name="orderby">排序方式:   propertyName desc</param>
        /// <param name="SubProjectKey">分项工程Key</param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectWorkInstruction> GetPagingData(int pageIndex, int pageSize, string orderby,  int SubProjectKey)
        {
            // SubProjectKey is bound as the @subProjectKey parameter, not written into the filter
            // text; QueryPaging takes pageSize before pageIndex, the reverse of this method's own
            // parameter order.
            return
                ProjSubProjectWorkInstructionDal.EntitiesAccessor.QueryPaging("(SubProjectKey = @subProjectKey)", pageSize, pageIndex, orderby,
                    ProjSubProjectWorkInstructionDal.Database.CreateParameter("@subProjectKey", SubProjectKey));
        }
        #endregion

        #region 获取 单个分项工作指导书 数据

        /// <summary>
        /// Builds {"rows":[...]} as a flat list in which _parentId links the rows into a tree. For
        /// WorkInstrKey 5 with unit 12 holding item 30, the rows are Tier_5, then Unit_12 with
        /// parent Tier_5, then Item_30 with parent Unit_12.
        /// </summary>
        public string GetWorkInstrJsonData(int WorkInstrKey)
        {
            ProjSubProjectWorkInstruction WorkInstr = GetWorkInstructionByKey(WorkInstrKey);
            // The root row is named after the norm-library tier found through the instruction's
            // TierKey, not after the instruction's own Name.
            LibsTier Tier = LibsControllerContext.Current.NormController.GetTierByKey(WorkInstr.TierKey);
            string sbdata = "{ " + string.Format("{0}:{1},{2}:{3}",
                                                 "Key".ToJson(),
                                                 ("Tier_" + WorkInstrKey).ToJson(),
                                                 "Name".ToJson(),
                                                 Tier.Name.ToJson()
                                                ) + " }";
            // No comma is written between the root row and the unit text because every unit and
            // item row starts with its own comma. With no units the array holds only the root row.
            string rtnData = "{ "+
                            string.Format("{0}: [{1}{2}]",
                                          "rows".ToJson(),
                                          sbdata,
                                          GetUnitsAndItemsData(WorkInstrKey)
                                         ) +
                            " }";
            return rtnData;
        }
        /// <summary>
        /// 获取作业指导书的全部子项及检查项数据
        /// </summary>
        /// <returns></returns>
        public string GetUnitsAndItemsData(int WorkInstrKey)
        {
            // Units are matched on their InstrKey column, the link set by AddSubProjectUnit.
            IList<ProjWorkInstrUnit> UnitList = ProjWorkInstrUnitDal.EntitiesAccessor.Query("InstrKey", WorkInstrKey);
            StringBuilder sbdata = new StringBuilder();
            foreach (ProjWorkInstrUnit Unit in UnitList)
            {
                // Every row starts with a comma so it can be appended straight after the root row
                // in GetWorkInstrJsonData.
                sbdata.Append(",{");
                sbdata.AppendFormat("{0}:{1},{2}:{3},{4}:{5}",
                                     "Key".ToJson(),
                                     ("Unit_" +Unit.Key).ToJson(),
                                     "Name".ToJson(),
                                      Unit.Name.ToJson(),
                                     "_parentId".ToJson(),
                                     ("Tier_"+WorkInstrKey).ToJson()
                                  );
                sbdata.Append("}");
                // A unit's items are written directly after that unit, giving the order unit A,
                // A's items, unit B, B's items.
                sbdata.Append(GetItemsData(Unit.Key));
            }
            return sbdata.ToString();
        }

        /// <summary>
        /// 获取子项下的检查项数据集合
        /// </summary>
        /// <returns></returns>
        public string GetItemsData(int SubProjectUnitKey)
        {
            IList<ProjWorkInstrItem> itemsList = ProjWorkInstrItemDal.EntitiesAccessor.Query("UnitKey", SubProjectUnitKey);
            StringBuilder sbdata = new StringBuilder();
            foreach (ProjWorkInstrItem Item in itemsList)
            {
                sbdata.Append(",{");
                string strAccord = "";
                // An Accord of 0 is sent as an empty string; any other value is sent as its
                // digits, so 2 becomes "2".
                if (Item.Accord != 0)
                {
                    strAccord = Item.Accord.ToString();
                }
                sbdata.AppendFormat("{0}:{1},{2}:{3},{4}:{5},{6}:{7},{8}:{9},{10}:{11},{12}:{13},{14}:{15}",
                                     "Key".ToJson(),
                                     ("Item_" + Item.Key).ToJson(),
                                     "Name".ToJson(),
                                     Item.Name.ToJson(),
                                     "Process".ToJson(),
                                      Item.Process.ToJson(),
                                     "Result".ToJson(),
                                     Item.Result.ToJson(),
                                     "Scene".ToJson(),
                                     Item.Scene.ToJson(),
                                     "Accord".ToJson(),
                                     strAccord.ToJson(),
                                     "Description".ToJson(),
                                     Item.Description.ToJson(),
                                     "_parentId".ToJson(),
                                     ("Unit_"+SubProjectUnitKey).ToJson()
                                  );
                sbdata.Append("}");
            }
            return sbdata.ToString();
        }
        #endregion

        #region 汇总报审数据
        /// <summary>
        /// Loads all instructions, units and items with no filter, joins them in memory and only
        /// then keeps the rows for WorkInstrKey.
        /// </summary>
        public IList<object> ReportDataStatistics(int WorkInstrKey)
        {
            IList<ProjSubProjectWorkInstruction> Instrs = ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query("");
            IList<ProjWorkInstrUnit> Units = ProjWorkInstrUnitDal.EntitiesAccessor.Query("");
            IList<ProjWorkInstrItem> Items = ProjWorkInstrItemDal.EntitiesAccessor.Query("");

            // Each GroupJoin followed by SelectMany keeps only matched pairs, so an instruction
            // with no units, or units with no items, adds no rows. The result has one entry per
            // item of the instruction.
            var query =
                Instrs.GroupJoin(Units, instr => instr.Key, u => u.InstrKey,
                (instr, newUnit) => new { instr, newUnit })
                .SelectMany(e => e.newUnit,
                (e, newU) => new { e, newU })
                .GroupJoin(Items, e => e.newU.Key, it => it.UnitKey,
                (e, newItem) => new { e, newItem })
                .SelectMany(e => e.newItem,
                (e, newI) => new { e, newI })
                .Where(e => e.e.e.e.instr.Key == WorkInstrKey)
                .Select(e => new
                {
                    _Key = e.e.e.e.instr.Key,
                    _Name = e.e.e.e.instr.Name,
                    _Naccord = (e.newI.Accord == 1 ? true : false),
                    _Notaccord = (e.newI.Accord == 2 ? true : false),
                    _Partaccord = (e.newI.Accord == 3 ? true : false)
                })
                .ToArray();

            // One object is built per joined item, and each object repeats the same totals. For
            // items with Accord 1, 1 and 2, three identical objects are returned, each with accord
            // 2, notaccord 1 and partaccord 0. Accord values 0 and 4 are counted in none of the
            // totals.
            var rtnData =
                from q in query
                select new
                {
                    // The totals count over the whole filtered query, not over the current row.
                    _id = q._Key,
                    _Name = q._Name,
                    accord = query.Count(i => i._Naccord == true),
                    notaccord = query.Count(i => i._Notaccord == true),
                    partaccord = query.Count(i => i._Partaccord == true)

                };

            return rtnData.ToArray();
        }
        #endregion        

        #endregion  //P3

        #region p4 数据创建
        /// <summary>
        /// 新增分项作业指导书
        /// </summary>
        /// <param name="SubProjectKey">分项工程Key</param>
        /// <param name="Name">名称</param>
        /// <param name="TradeKey">专业Key</param>
        /// <param name="TierKey">工序Key</param>
        /// <param name="Level">等级标准</param>
        /// <returns></returns>
        public ProjSubProjectWorkInstruction AddWorkInstr(int SubProjectKey, string Name, int TradeKey, int TierKey, int Level)
        {
            // The tier is resolved first, and Tier.Key, not the raw TierKey, is passed on to unit
            // creation.
            LibsTier Tier = LibsControllerContext.Current.NormController.GetTierByKey(TierKey);
            ProjSubProjectWorkInstruction WorkInstr = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.CreateEntity();
            // The new key is the current maximum Key plus 1, so a maximum of 41 gives 42. Calls
            // here go through the controller held by ProjectControllerContext rather than through
            // this object's members.
            int newKey = Convert.ToInt32(ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.GetMaxValue("Key")) + 1;
            // Units and their items are inserted with newKey as InstrKey before the instruction
            // row itself is added at the end.
            ProjectControllerContext.Current.SubProjectWorkInstructionController.AddSubProjectUnit(newKey, TradeKey, Tier.Key, Level);
            WorkInstr.Key = newKey;
            WorkInstr.SubProjectKey = SubProjectKey;
            WorkInstr.Name = Name;
            // CurrentUserKey is converted to int for the CreateUser column.
            WorkInstr.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            WorkInstr.CreateDate = DateTime.Now;
            WorkInstr.ModifyDate = DateTime.Now;
            WorkInstr.Remark = "";
            ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.AddEntity(WorkInstr);
            return WorkInstr;
        }
        /// <summary>
        /// 设置模板
        /// </summary>
        /// <param name="WorkInstrKey">分项作业指导书</param>
        /// <param name="FileKey">模板文件Key</param>
        /// <returns></returns>
        public bool SetWorkInstrFile(int WorkInstrKey, int FileKey)
        {
            // Only the attached file key and the modify fields change. The method returns true
            // when UpdateEntity reports more than zero affected rows.
            ProjSubProjectWorkInstruction WorkInstr = GetWorkInstructionByKey(WorkInstrKey);
            WorkInstr.DocumentFileKey = FileKey;
            WorkInstr.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            WorkInstr.ModifyDate = DateTime.Now;
            WorkInstr.Remark = "";
            int rtnTag = ProjSubProjectWorkInstructionDal.EntitiesAccessor.UpdateEntity(WorkInstr);
            return rtnTag > 0;
        }
        /// <summary>
        /// 新建标准子项
        /// </summary>
        /// <param name="WorkInstrKey">分项作业指导书Key</param>
        /// <param name="TradeKey">专业Key</param>
        /// <param name="TierKey">工序Key</param>
        /// <param name="Level">等级标准</param>
        /// <returns></returns>
        public bool AddSubProjectUnit(int WorkInstrKey, int TradeKey, int TierKey, int Level)
        {
            // Copies every norm unit that matches the trade, tier and level. An empty match
            // creates nothing, and the method returns true in every case.
            IList<LibsUnit> NormUnits = LibsControllerContext.Current.NormController.GetUnitByTradeKeyAndTierKey(TradeKey, TierKey, Level);
            foreach (var NormUnit in NormUnits)
            {
                ProjWorkInstrUnit Unit = ProjWorkInstrUnitDal.EntitiesAccessor.CreateEntity();
                // The maximum is read again on each pass. The previous unit was added at the end
                // of its pass, so it is counted: a maximum of 10 gives keys 11, 12 and so on.
                int newUnitKey = Convert.ToInt32(ProjWorkInstrUnitDal.GetMaxValue("Key")) + 1;
                // The unit's items are inserted under newUnitKey before the unit row itself is
                // added.
                AddSubProjectItem(newUnitKey, NormUnit.Key);
                Unit.Key = newUnitKey;
                Unit.InstrKey = WorkInstrKey;
                Unit.Name = NormUnit.Name;
                Unit.Category = NormUnit.Category;
                Unit.Grade = NormUnit.Grade;
                Unit.Description = NormUnit.Description;
                Unit.Mode = NormUnit.Mode;
                Unit.Target = NormUnit.Target;
                Unit.Sort = NormUnit.Sort;
                Unit.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                Unit.CreateDate = DateTime.Now;
                Unit.ModifyDate = DateTime.Now;
                Unit.Remark = "";
                ProjWorkInstrUnitDal.EntitiesAccessor.AddEntity(Unit);
            }
            return true;
        }
        /// <summary>
        /// 新建标准子项
        /// </summary>
        /// <param name="SubProjectUnitKey">工程子项Key</param>
        /// <param name="UnitKey">标准子项Key</param>
        /// <returns></returns>
        public bool AddSubProjectItem(int SubProjectUnitKey, int UnitKey)
        {
            // Copies Name, Process, Result and Sort from each norm item. Scene, Accord and
            // Description are left as the new entity has them and are filled in later by the save
            // methods.
            IList<LibsItem> NormItems = LibsControllerContext.Current.NormController.GetItemByUnitKey(UnitKey);
            foreach (var NormItem in NormItems)
            {
                ProjWorkInstrItem Item = ProjWorkInstrItemDal.EntitiesAccessor.CreateEntity();
                // As with units, each item's Key is the maximum read on that pass plus 1, and that
                // maximum includes the item added on the previous pass.
                Item.Key = Convert.ToInt32(ProjWorkInstrItemDal.GetMaxValue("Key")) + 1;
                Item.UnitKey = SubProjectUnitKey;
                Item.Name = NormItem.Name;
                Item.Process = NormItem.Process;
                Item.Result = NormItem.Result;
                Item.Sort = NormItem.Sort;
                Item.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                Item.CreateDate = DateTime.Now;
                Item.ModifyDate = DateTime.Now;
                Item.Remark = "";
                ProjWorkInstrItemDal.EntitiesAccessor.AddEntity(Item);
            }
            return true;
        }
        #endregion //p4

        #region p5 数据提交
        /// <summary>
        /// 修改工艺工法子项信息
        /// </summary>
        /// <param name="item">工程子项</param>
        /// <returns></returns>
        public bool UpdateSubProjectItem(ProjWorkInstrItem item)
        {
            // Writes back the whole entity as the caller supplied it, stamped with the current
            // user and time.
            item.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            item.ModifyDate = DateTime.Now;
            int rtnTag = ProjWorkInstrItemDal.EntitiesAccessor.UpdateEntity(item);
            return rtnTag > 0;
        }
        #endregion //p5

        #region p4 数据删除
        /// <summary>
        /// 根据 Key 删除分项作业指导书
        /// </summary>
        /// <param name="WorkInstrKey">分项作业指导书Key</param>
        /// <returns></returns>
        public bool DeleteWorkInstr(int WorkInstrKey)
        {
            // A DocumentFileKey of 0 is treated as no uploaded file, so the document delete is
            // skipped. The instruction row is deleted next, then its units and items.
            ProjSubProjectWorkInstruction WorkInstr = GetWorkInstructionByKey(WorkInstrKey);
            //删除已上传的文件
            if (WorkInstr.DocumentFileKey != 0)
            {
                ProjectControllerContext.Current.DocumentController.DeleteDocumentFile(WorkInstr.DocumentFileKey);
            }
            IEntityKey key = WorkInstr.PrimaryKey;
            ProjSubProjectWorkInstructionDal.EntitiesAccessor.DeleteEntity(key);
            DeleteUnitsAndItems(WorkInstrKey);
            return true;
        }
        /// <summary>
        /// 删除工程子项
        /// </summary>
        /// <param name="WorkInstrKey">分项作业指导书Key</param>
        /// <returns></returns>
        public bool DeleteUnitsAndItems(int WorkInstrKey)
        {
            // Each unit row is deleted before its items, found by the unit's Key. The method
            // returns true whether or not any rows matched.
            IList<ProjWorkInstrUnit> Units = ProjWorkInstrUnitDal.EntitiesAccessor.Query("InstrKey", WorkInstrKey);
            foreach (var Unit in Units)
            {
                IEntityKey key = Unit.PrimaryKey;
                ProjWorkInstrUnitDal.EntitiesAccessor.DeleteEntity(key);
                DeleteItems(Unit.Key);
            }
            return true;
        }
        /// <summary>
        /// 删除工程子项
        /// </summary>
        /// <param name="SubProjectUnitKey">工程子项Key</param>
        /// <returns></returns>
        public bool DeleteItems(int SubProjectUnitKey)
        {
            // Deletes every item whose UnitKey matches, one at a time by primary key.
            IList<ProjWorkInstrItem> items = ProjWorkInstrItemDal.EntitiesAccessor.Query("UnitKey", SubProjectUnitKey);
            foreach (var item in items)
            {
                IEntityKey key = item.PrimaryKey;
                ProjWorkInstrItemDal.EntitiesAccessor.DeleteEntity(key);
            }
            return true;
        }
        #endregion //p4
        /// <summary>
        /// Loads the item by Key, then overwrites Scene and Accord and clears Remark. Description
        /// is left unchanged.
        /// </summary>
        public bool SaveSubProjectItem(int Key, string Scene, int Accord)
        {
            ProjWorkInstrItem Item = ProjWorkInstrItemDal.CreateEntity("Key", Key);
            Item.Scene = Scene;
            Item.Accord = Accord;
            Item.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            Item.ModifyDate = DateTime.Now;
            Item.Remark = "";
            int rtnTag = ProjWorkInstrItemDal.EntitiesAccessor.UpdateEntity(Item);
            return rtnTag > 0;
        }

        /// <summary>
        /// Same lookup as GetWorkInstructionByKey.
        /// </summary>
        public ProjSubProjectWorkInstruction GetWorkReportByKey(int Key)
        {
            return ProjSubProjectWorkInstructionDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// Unlike SaveSubProjectItem, this also sets Description, trimmed; a null Description
        /// throws when Trim is called.
        /// </summary>
        public bool SaveReportSubProjectItem(int Key, string Scene, int Accord, string Description)
        {
            ProjWorkInstrItem Item = ProjWorkInstrItemDal.CreateEntity("Key", Key);
            Item.Scene = Scene;
            Item.Accord = Accord;
            Item.Description = Description.Trim();
            Item.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            Item.ModifyDate = DateTime.Now;
            Item.Remark = "";
            int rtnTag = ProjWorkInstrItemDal.EntitiesAccessor.UpdateEntity(Item);
            return rtnTag > 0;
        }
        /// <summary>
        /// Sets Status to 1 whatever its current value, and clears Remark.
        /// </summary>
        public bool SetReportStatus(int Key)
        {
            ProjSubProjectWorkInstruction WorkInstr = ProjSubProjectWorkInstructionDal.CreateEntity("Key", Key);
            WorkInstr.Status = 1;
            WorkInstr.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            WorkInstr.ModifyDate = DateTime.Now;
            WorkInstr.Remark = "";
            int rtnTag = ProjSubProjectWorkInstructionDal.EntitiesAccessor.UpdateEntity(WorkInstr);
            return rtnTag > 0;
        }
        /// <summary>
        /// Keys is a comma-separated list whose parts may be wrapped in single quotes. Parts that
        /// do not parse as int are dropped, so "'3', 7,x" becomes "3,7".
        /// </summary>
        public DataTable GetAccordByWorkInstrKeys(string Keys)
        {
            List<string> safeKeys = new List<string>();
            foreach (string part in (Keys ?? "").Split(','))
            {
                int keyValue;
                // Spaces are trimmed first and then quotes, so " '3' " parses as 3.
                if (int.TryParse(part.Trim().Trim('\''), out keyValue))
                {
                    // Only the re-formatted int text, never the caller's raw text, is put into the
                    // SQL string. If no part parses, the IN list is empty.
                    safeKeys.Add(keyValue.ToString());
                }
            }
            string keyList = string.Join(",", safeKeys);
            // For each unit of the given instructions, counts its items with Accord 1, 2, 3 and 4,
            // then sums those counts over units that share a Name. Two instructions that each have
            // a unit "A" with 2 items of Accord 1 give one row for A with accord 4. Groups are
            // ordered by the smallest Sort among their units.
            String sql = "  select t.Name,sum(accord) as 'accord',sum(notaccord) as 'notaccord',sum(partaccord) as 'partaccord',sum(unsuitable) as 'unsuitable'\r\n"+
                         "              from (select a.[Sort],a.Name,(select COUNT(*) from [Proj_WorkInstrItem] b where b.UnitKey=a.[Key] and b.Accord=1) as 'accord',\r\n" +
                         "              (select COUNT(*) from [Proj_WorkInstrItem] c where UnitKey=a.[Key] and c.Accord=2) as 'notaccord',\r\n" +
                         "              (select COUNT(*) from [Proj_WorkInstrItem] d where UnitKey=a.[Key] and d.Accord=3) as 'partaccord',\r\n" +
                         "              (select COUNT(*) from [Proj_WorkInstrItem] e where UnitKey=a.[Key] and e.Accord=4) as 'unsuitable'\r\n" +
                         "               from [Proj_WorkInstrUnit] a where InstrKey in (" + keyList + ")) t group by t.Name order by min(t.[Sort])";
            // Runs the built text directly against the database behind the instruction accessor
            // and returns the result set as a DataTable.
            return ProjSubProjectWorkInstructionDal.Database.ExecuteDataTable(sql);
        }
    }
}
