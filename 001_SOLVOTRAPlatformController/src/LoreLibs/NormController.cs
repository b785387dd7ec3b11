/*
 * Manages a tree of tiers, trades, the units that belong to one trade and one tier, the items
 * under each unit, and work-instruction files keyed by trade, tier and grade. Every read and write
 * goes through an accessor property that is created on first use and then reused. New keys are the
 * current maximum Key plus one, and new Sort values are a count or maximum of siblings plus one.
 * Tier methods recurse up through ParentKey to find an ancestor, or down to build comma-separated
 * key lists that unit queries splice into an IN clause. Deleting a tier or trade removes its units
 * and their items in code, and adding or updating a trade copies every unit and item from a source
 * trade.
 */
using System;
using System.Reflection;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using System.Data.Common;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
namespace SOLVOTRA.Platform.Controller.LoreLibs
{
    /// <summary>
    /// Holds one accessor per entity type; each is created the first time its property is read and
    /// kept for the life of this controller instance.
    /// </summary>
    public class NormController : BaseController
    {

        /// <summary>
        /// Backing field for LibsTradeDal; null until that property is first read.
        /// </summary>
        private EntityObjectAccessor<LibsTrade> libsTradeDal;

        public EntityObjectAccessor<LibsTrade> LibsTradeDal
        {
            get
            {
                // Creates the accessor only once, so every later call reuses the same instance.
                if (libsTradeDal == null)
                {
                    libsTradeDal = new EntityObjectAccessor<LibsTrade>();
                }
                return libsTradeDal;
            }
        }

        /// <summary>
        /// Loads the one trade whose Key column equals Key, through the lazily created trade
        /// accessor.
        /// </summary>
        public LibsTrade GetTradeByKey(int Key)
        {
            return LibsTradeDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// Backing field for LibsTierDal; null until that property is first read.
        /// </summary>
        private EntityObjectAccessor<LibsTier> libsTierDal;

        public EntityObjectAccessor<LibsTier> LibsTierDal
        {
            get
            {
                if (libsTierDal == null)
                {
                    libsTierDal = new EntityObjectAccessor<LibsTier>();
                }
                return libsTierDal;
            }
        }

        /// <summary>
        /// Single-row tier lookup used by every tier method here; AddTier and UpdateTier treat a
        /// null result as "no such parent".
        /// </summary>
        public LibsTier GetTierByKey(int Key)
        {
            return LibsTierDal.CreateEntity("Key", Key);
        }
        /// <summary>
        /// 根据子层获得大层实体
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public LibsTier GetRootTierByKey(int Key)
        {
            // Climbs the tree one ParentKey at a time and stops at the first tier whose Level is 1
            // or less. Example: tier 20 (Level 3) has parent 12 (Level 2), whose parent 4 has
            // Level 1, so the result is tier 4; a Level 0 or Level 1 tier returns itself.
            LibsTier tmp = GetTierByKey(Key);
            if (tmp.Level> 1)
                return GetRootTierByKey(tmp.ParentKey);
            else
                return tmp;
        }
          /// <summary>
        /// 根据子层获得大层实体
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public LibsTier GetTopTierByKey(int Key)
        {
            LibsTier tmp = GetTierByKey(Key);
            // Differs from GetRootTierByKey only for a Level 1 tier: that tier's parent is passed
            // on and returned if its Level is 0. For Level 2 or deeper both methods reach the same
            // Level 1 ancestor, and a Level 0 tier returns itself.
            if (tmp.Level > 0)
                return GetRootTierByKey(tmp.ParentKey);
            else
                return tmp;
        }


        /// <summary>
        /// 根据父层获得所有末尾级分层代码
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetAllChildTierByParentKey(int Key)
        {
            // Builds the result depth-first, so it lists only the leaf tiers under Key.
            string Keys = string.Empty;
            IList<LibsTier> libsTier= LibsTierDal.EntitiesAccessor.Query("ParentKey", Key);
            // A tier with no children is a leaf and stands for itself. This also ends the
            // recursion, so each nested call returns at least one key.
            if (libsTier.Count == 0)
            {
                return Key.ToString();
            }
            else
            {
                foreach (LibsTier tmp in libsTier)
                {
                    // A comma goes only between parts. Each recursive part holds at least one key,
                    // so the list has no empty segments. Example: tier 4 has children 7 and 8, and
                    // 7 has children 11 and 12 while 8 has none; the result is "11,12,8".
                    if (Keys != string.Empty)
                    {
                        Keys += ",";
                    }
                    Keys += GetAllChildTierByParentKey(tmp.Key);
                }
                return Keys;
            }
        }
            /// <summary>
        /// 根据父层获得第一个子层代码
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetFirstChildTierByParentKey(int Key)
        {
            // Like GetAllChildTierByParentKey, but below Level 1 it follows only one child per
            // tier. The result is spliced into the IN clause of two GetUnitByTradeKeyAndTierKey
            // overloads.
            string Keys = string.Empty;
            IList<LibsTier> libsTier = LibsTierDal.EntitiesAccessor.Query("ParentKey", Key);
            if (libsTier.Count == 0)
            {
                // A tier without children returns its own key. This also makes a key that is no
                // tier's parent, such as -1, come back as itself.
                return Key.ToString();
            }
            else
            {
                // Only the first child's Level is read. Siblings share a level because AddTier and
                // UpdateTier set Level to the parent's Level plus one.
                if (libsTier[0].Level<2)
                {
                    // While the children are at Level 0 or 1, every branch is followed.
                    foreach (LibsTier tmp in libsTier)
                    {
                        if (Keys != string.Empty)
                        {
                            Keys += ",";
                        }
                        Keys += GetFirstChildTierByParentKey(tmp.Key);
                    }
                }
                else
                {
                    if (Keys != string.Empty)
                    {
                        Keys += ",";
                    }
                    // From Level 2 down, only the first child that the query returns is followed.
                    // Example: tier 1 (Level 0) has Level 1 children 2 and 3, tier 2 has Level 2
                    // children 5 and 6, and tier 3 has none; the result is "5,3".
                    Keys += GetFirstChildTierByParentKey(libsTier[0].Key);
                }
                return Keys;
            }
        }
        /// <summary>
        /// 合同段实体
        /// </summary>
        private EntityObjectAccessor<LibsUnit> libsUnitDal;

        /// <summary>
        /// Accessor for units; created on first read and reused.
        /// </summary>
        public EntityObjectAccessor<LibsUnit> LibsUnitDal
        {
            get
            {
                if (libsUnitDal == null)
                {
                    libsUnitDal = new EntityObjectAccessor<LibsUnit>();
                }
                return libsUnitDal;
            }
        }

        /// <summary>
        /// Loads one unit by Key. Update, delete, move and re-copy use it to get the row before
        /// they change it.
        /// </summary>
        public LibsUnit GetUnitByKey(int Key)
        {
            return LibsUnitDal.CreateEntity("Key", Key);
        }

        //	分项工程实体
        private EntityObjectAccessor<LibsItem> libsItemDal;

        /// <summary>
        /// Accessor for items; created on first read. Its Database object also builds the
        /// parameters for the unit queries below.
        /// </summary>
        public EntityObjectAccessor<LibsItem> LibsItemDal
        {
            get
            {
                if (libsItemDal == null)
                {
                    libsItemDal = new EntityObjectAccessor<LibsItem>();
                }
                return libsItemDal;
            }
        }

        /// <summary>
        /// Loads one item by Key for UpdateItem, DeleteItem and TierItemCopy.
        /// </summary>
        public LibsItem GetItemByKey(int Key)
        {
            return LibsItemDal.CreateEntity("Key", Key);
        }
        /// <summary>
        /// 获取工种
        /// </summary>
        /// <returns></returns>
        public IList<LibsTrade> GetAllTrade()
        {
            // Returns every trade row, with no filter.
            return LibsTradeDal.EntitiesAccessor.QueryAll();
        }
           /// <summary>
        /// 获取工种
        /// </summary>
        /// <returns></returns>
        public IList<LibsTrade> GetTrade()
        {
            // Same as GetAllTrade except that the row with Key 0 is left out by the raw where
            // fragment.
            return LibsTradeDal.EntitiesAccessor.Query(" [Key] != 0");
        }
 
        /// <summary>
        /// 获取分层
        /// </summary>
        /// <returns></returns>
        public IList<LibsTier> GetAllTier()
        {
            // Returns every tier row, unsorted and unfiltered.
            return LibsTierDal.EntitiesAccessor.QueryAll();
        }
        /// <summary>
        /// 获取分层
        /// </summary>
        /// <returns></returns>
        public IList<LibsTier> GetLevelTier(int Key)
        {
            // Finds the tier first to read its ParentKey, then returns all tiers that share it.
            // The result includes the tier itself.
            LibsTier trade = GetTierByKey(Key);
            return LibsTierDal.EntitiesAccessor.Query("ParentKey=@key", LibsTierDal.Database.CreateParameter("@key", trade.ParentKey));
        }
         /// <summary>
        /// 获取分层
        /// </summary>
        /// <returns></returns>
        public IList<LibsTier> GetRootTier()
        {
            // Returns the tiers at Level 1, the level where GetRootTierByKey stops climbing.
            return LibsTierDal.EntitiesAccessor.Query("Level", 1);
        }

        /// <summary>
        /// 获取合同段信息
        /// </summary>
        /// <returns></returns>
        public IList<LibsUnit> GetUnitByTradeKeyAndTierKey(int TradeKey, int TierKey, string Category, int Grade)
        {
            // A value of -1 for trade, tier or grade turns that filter off, but Category always
            // has to match exactly. The tier filter is widened to the key list from
            // GetFirstChildTierByParentKey. With TierKey -1 that list is "-1", and the "@tierKey =
            // -1" branch then matches every tier.
            return LibsUnitDal.EntitiesAccessor.Query(" (TradeKey = @tradeKey OR @tradeKey = -1) And (TierKey in ("+GetFirstChildTierByParentKey(TierKey)+") OR @tierKey = -1) And Category = @category And (Grade = @grade OR @grade = -1) Order by Sort ", LibsItemDal.Database.CreateParameter("@tradeKey", TradeKey), LibsItemDal.Database.CreateParameter("@tierKey", TierKey), LibsItemDal.Database.CreateParameter("@category", Category), LibsItemDal.Database.CreateParameter("@grade", Grade));
        }

        public IList<LibsUnit> GetUnitByTradeKeyAndTierKey(int TradeKey, int TierKey, int Grade)
        {
            // Same filters without Category, and the tier must match TierKey exactly, with no
            // descent into child tiers. Sort numbering, copying and cascading deletes all rely on
            // this exact-tier match.
            return LibsUnitDal.EntitiesAccessor.Query(" (TradeKey = @tradeKey OR @tradeKey = -1) And (TierKey = @tierKey OR @tierKey = -1) And (Grade = @grade OR @grade = -1) Order by Sort ", LibsItemDal.Database.CreateParameter("@tradeKey", TradeKey), LibsItemDal.Database.CreateParameter("@tierKey", TierKey), LibsItemDal.Database.CreateParameter("@grade", Grade));
        }
        public IList<LibsUnit> GetUnitByTradeKeyAndTierKey(int TradeKey, int TierKey, int sGrade, int aGrade, int gGrade)
        {
            // Each category has its own grade: S units at sGrade, A at aGrade and G at gGrade.
            // Units of any other category never match, and -1 is no wildcard for these grades.
            // Example: 2, 1, 3 returns S grade 2, A grade 1 and G grade 3, below the expanded tier
            // list.
            return LibsUnitDal.EntitiesAccessor.Query(" (TradeKey = @tradeKey OR @tradeKey = -1) And (TierKey in (" + GetFirstChildTierByParentKey(TierKey) + ") OR @tierKey = -1) And ((Category = 'S' and Grade = @sGrade) OR (Category = 'A' and Grade = @aGrade) OR (Category = 'G' and Grade = @gGrade)) Order by Sort ", LibsItemDal.Database.CreateParameter("@tradeKey", TradeKey), LibsItemDal.Database.CreateParameter("@tierKey", TierKey), LibsItemDal.Database.CreateParameter("@sGrade", sGrade), LibsItemDal.Database.CreateParameter("@aGrade", aGrade), LibsItemDal.Database.CreateParameter("@gGrade", gGrade));
        }
         /// <summary>
       /// 根据 合同段键值 获取分项工程
       /// </summary>
       /// <param name="UnitKey"></param>
       /// <returns></returns>
        public IList<LibsItem> GetItemByUnitKey(int UnitKey)
        {
            // Returns a unit's items ordered by Sort. Copying and cascading deletes use this list.
            return LibsItemDal.EntitiesAccessor.Query("(UnitKey = @unitKey) Order by Sort ", LibsItemDal.Database.CreateParameter("@unitKey", UnitKey));
        }

        /// <summary>
        ///  获取分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="UnitKey"></param>
        /// <returns></returns>
        public EntityPagingData<LibsItem> GetPagingData(int pageIndex, int pageSize, string orderby,int UnitKey)
        {
            // QueryPaging takes pageSize before pageIndex, the reverse of this method's own
            // parameters. The orderby text is checked against LibsItem's properties before it is
            // passed on.
            return LibsItemDal.EntitiesAccessor.QueryPaging(" (UnitKey = @unitKey) ", pageSize, pageIndex, CheckOrderBy<LibsItem>(orderby), LibsItemDal.Database.CreateParameter("@unitKey", UnitKey));
        }

        /// <summary>
        /// True only for a non-empty name that matches a public instance property of T, ignoring
        /// case. A property name therefore stands in for a column name.
        /// </summary>
        private static bool IsColumnOf<T>(string name)
        {
            return !string.IsNullOrEmpty(name) && typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
        }

        private static string CheckOrderBy<T>(string orderby)
        {
            // Null or whitespace-only text is returned unchanged, so the query gets no ordering
            // from it.
            if (orderby == null || orderby.Trim().Length == 0)
            {
                return orderby;
            }
            // Each comma-separated part must be one column name, optionally followed by ASC or
            // DESC in any case. Square brackets around the name are trimmed before the check.
            foreach (string part in orderby.Split(','))
            {
                string[] tokens = part.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2 || !IsColumnOf<T>(tokens[0].Trim('[', ']'))
                    || (tokens.Length == 2 && !string.Equals(tokens[1], "ASC", StringComparison.OrdinalIgnoreCase) && !string.Equals(tokens[1], "DESC", StringComparison.OrdinalIgnoreCase)))
                {
                    // Example: "[Sort] desc, Name" passes. "Sort desc x" has three tokens and
                    // throws, and "Sort," throws because the empty part after the comma has zero
                    // tokens.
                    throw new ArgumentException("orderby");
                }
            }
            // The text is returned as given, not rebuilt from the checked tokens.
            return orderby;
        }
        /// <summary>
        /// 添加分层
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="ParentKey"></param>
        /// <returns></returns>
        public bool AddTier(string Name, int ParentKey)
        {
            // The key is one above the current maximum. This is read before the insert, so two
            // concurrent adds could read the same maximum.
            LibsTier entity = LibsTierDal.EntitiesAccessor.CreateEntity();
            entity.Key =Convert.ToInt32(LibsTierDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            LibsTier parent = GetTierByKey(ParentKey);
            // A missing parent makes the new tier a top-level tier: Level 0 under ParentKey 0.
            if (parent == null)
            {
                entity.Level = 0;
                entity.ParentKey = 0;
            }
            else
            {
                // Convert.ToByte throws OverflowException if the parent's Level plus one goes past
                // 255.
                entity.Level = Convert.ToByte(parent.Level + 1);
                entity.ParentKey = ParentKey;
            }
            LibsTier tmp = GetRootTierByKey(ParentKey);
            // Flag is set to 1 only when the Level 1 ancestor's Key is 3, 4, 5 or 6. Otherwise it
            // keeps the value CreateEntity gave it.
            if (tmp.Key == 3 || tmp.Key == 4 || tmp.Key == 5 || tmp.Key == 6)
            {
                entity.Flag =  1;
            }
            // The new tier is not yet stored, so the count covers only its existing siblings. With
            // three siblings it gets Sort 4.
            entity.Sort = LibsTierDal.EntitiesAccessor.Query("ParentKey", entity.ParentKey).Count+1;
            entity.Remark = "";
            // The current login user key is converted to int. Convert.ToInt32 throws if it is not
            // numeric.
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            int n = LibsTierDal.EntitiesAccessor.AddEntity(entity);
            // Reports success when AddEntity affected at least one row.
            return n > 0;
        }
        /// <summary>
        /// 修改分层
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Name"></param>
        /// <param name="ParentKey"></param>
        /// <returns></returns>
        public bool UpdateTier(int Key, string Name, int ParentKey)
        {
            LibsTier entity = GetTierByKey(Key);
            // The old Level and ParentKey are saved before they are overwritten. The Sort handling
            // below compares against them.
            int OldLevel = entity.Level;
            int OldParentKey = entity.ParentKey;
            entity.Name = Name;
            LibsTier parent = GetTierByKey(ParentKey);
            if (parent == null)
            {
                entity.Level = 0;
                entity.ParentKey = 0;
            }
            else
            {
                entity.Level = Convert.ToByte(parent.Level + 1);
                entity.ParentKey = ParentKey;
            }

           
            // Only a change of level gives the tier a new Sort and renumbers its former siblings.
            // A move to another parent at the same level keeps the old Sort.
            if (OldLevel != entity.Level)
            {
                // The stored row still has its old parent, so the count covers only the new
                // siblings, and plus one puts the tier last among them.
                entity.Sort = LibsTierDal.EntitiesAccessor.Query("ParentKey", entity.ParentKey).Count+1;
            }
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            int n = LibsTierDal.EntitiesAccessor.UpdateEntity(entity);
            if (OldLevel != entity.Level)
            {
                // Runs after the update has moved the tier out, so the old parent's remaining
                // children are closed up to 1..n.
                SortByParentKey(OldParentKey);
            }
            return n > 0;
        }
        /// <summary>
        /// 删除分层
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteTier(int Key)
        {
            LibsTier entity = GetTierByKey(Key);
            // ParentKey is read before the row is deleted, because the siblings are renumbered
            // afterwards.
            int ParentKey = entity.ParentKey;
            IEntityKey id = entity.PrimaryKey;
            int n = LibsTierDal.EntitiesAccessor.DeleteEntity(id);
            // Renumbers the remaining siblings after the delete, so their Sort stays 1..n without
            // a gap.
            SortByParentKey(ParentKey);

            //删除合同段和分项工程
            DeleteUnitsAndItems(-1, Key);
            // Result reflects only the tier delete. The unit and item cleanup on the line above
            // always returns true, and its result is not read.
            return n > 0;
        }
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="Key"></param>
        public void SortByParentKey(int Key)
        {
            // Renumbers the children of Key to 1..n in their current Sort order. Example: Sorts 1,
            // 3 and 4 become 1, 2 and 3. Each row is written back, even one whose Sort did not
            // change.
            IList<LibsTier> libsTier= LibsTierDal.EntitiesAccessor.Query(" ParentKey=@parentKey order by Sort ", LibsTierDal.Database.CreateParameter("@parentKey", Key));
            for (int i = 0; i < libsTier.Count; i++)
            {
                libsTier[i].Sort = i + 1;
                LibsTierDal.EntitiesAccessor.UpdateEntity(libsTier[i]);
            }
        }

        /// <summary>
        /// 新增合同段
        /// </summary>
        /// <param name="TradeKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="Name"></param>
        /// <param name="Category"></param>
        /// <param name="Grade"></param>
        /// <param name="Description"></param>
        /// <param name="Mode"></param>
        /// <param name="Target"></param>
        /// <returns></returns>
        public bool AddUnit(int TradeKey, int TierKey, string Name, string Category, int Grade, string Description, string Mode, string Target)
        {
            // The key is the current maximum plus one, read before the insert. CreateUser and the
            // dates are stamped just before AddEntity.
            LibsUnit entity = LibsUnitDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(LibsUnitDal.GetMaxValue("Key")) + 1; ;
            entity.TradeKey = TradeKey;
            entity.TierKey = TierKey;
            entity.Name = Name;
            entity.Category = Category;
            entity.Grade = Grade;
            entity.Description = Description;
            entity.Mode = Mode;
            entity.Target = Target;
            // Sort is one above the highest Sort of the units of every grade in the same trade and
            // exact tier.
            entity.Sort = GetUnitByTradeKeyAndTierKey(TradeKey, TierKey, -1).Select(u => u.Sort).DefaultIfEmpty().Max() + 1;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            int n = LibsUnitDal.EntitiesAccessor.AddEntity(entity);
            // True when AddEntity affected at least one row.
            return n > 0;
        }
         /// <summary>
        ///  修改合同段
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="TradeKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="Name"></param>
        /// <param name="Category"></param>
        /// <param name="Grade"></param>
        /// <param name="Description"></param>
        /// <param name="Mode"></param>
        /// <param name="Target"></param>
        /// <returns></returns>
        public bool UpdateUnit(int Key,int TradeKey,int TierKey, string Name, string Category, int Grade, string Description, string Mode, string Target)
        {
            // Sort and the create fields are left as they were, even when the unit moves to
            // another trade or tier.
            LibsUnit entity = GetUnitByKey(Key);
            entity.TradeKey = TradeKey;
            entity.TierKey = TierKey;
            entity.Name = Name;
            entity.Category = Category;
            entity.Grade = Grade;
            entity.Description = Description;
            entity.Mode = Mode;
            entity.Target = Target;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            // True when the update affected at least one row.
            int n = LibsUnitDal.EntitiesAccessor.UpdateEntity(entity);
            return n > 0;
        }
        /// <summary>
        /// 删除合同段
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteUnit(int Key)
        {
            // Deletes the unit row first, then its items. When DeleteUnitsAndItems calls this, the
            // items are already gone and DeleteItems finds none.
            LibsUnit entity = GetUnitByKey(Key);
            IEntityKey id = entity.PrimaryKey;
            int n = LibsUnitDal.EntitiesAccessor.DeleteEntity(id);

            //删除分项工程
            DeleteItems(Key);
            // Result covers only the unit row; DeleteItems always returns true.
            return n > 0;
        }
        /// <summary>
        /// 新增分项工程
        /// </summary>
        /// <param name="UnitKey"></param>
        /// <param name="Name"></param>
        /// <param name="Process"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public bool AddItem(int UnitKey, string Name, string Process,string Result)
        {
            // The key is the current maximum plus one, read before the insert.
            LibsItem entity = LibsItemDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(LibsItemDal.GetMaxValue("Key")) + 1; 
            entity.UnitKey = UnitKey;
            entity.Name = Name;
            entity.Process = Process;
            entity.Result = Result;
            // DefaultIfEmpty gives 0 when the unit has no items yet, so the first item gets Sort
            // 1. With Sorts 1, 2 and 5 the new item gets Sort 6.
            entity.Sort = LibsItemDal.EntitiesAccessor.Query("UnitKey", UnitKey).Select(i => i.Sort).DefaultIfEmpty().Max() + 1;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            int n = LibsItemDal.EntitiesAccessor.AddEntity(entity);
            // True when AddEntity affected at least one row.
            return n > 0;
        }
         /// <summary>
        /// 修改分项工程
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="UnitKey"></param>
        /// <param name="Name"></param>
        /// <param name="Process"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public bool UpdateItem(int Key,int UnitKey, string Name, string Process, string Result)
        {
            // Sort is kept even when UnitKey moves the item to another unit.
            LibsItem entity = GetItemByKey(Key);
            entity.UnitKey = UnitKey;
            entity.Name = Name;
            entity.Process = Process;
            entity.Result = Result;
            entity.Remark = "";
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            // True when the update affected at least one row.
            int n = LibsItemDal.EntitiesAccessor.UpdateEntity(entity);
            return n > 0;
        }
         /// <summary>
        /// 删除分项工程
        /// </summary>
        /// <param name="Keys"></param>
        /// <returns></returns>
        public bool DeleteItem(string Keys)
        {
            // Empty segments are dropped, so "4,,9" deletes items 4 and 9. A non-numeric segment
            // makes Convert.ToInt32 throw partway through, after earlier keys are already deleted.
            string[] KEY = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int s = 0;
            for (int i = 0; i < KEY.Length; i++)
            {
                bool result = DeleteItem(Convert.ToInt32(KEY[i]));
                if (result) s++;
            }
            // True only if every listed key removed a row. An empty or comma-only string gives
            // zero keys, so 0 == 0 and the result is true.
            return s == KEY.Length;
        }
        /// <summary>
        /// 删除分项工程
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteItem(int Key)
        {
            // Loads the item to get its primary key, then deletes by that key.
            LibsItem entity = GetItemByKey(Key);
            IEntityKey id = entity.PrimaryKey;
            int n = LibsItemDal.EntitiesAccessor.DeleteEntity(id);
            return n > 0;
        }
      
        /// <summary>
        /// 新增工种
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="TradeSourseKey">源工种标识</param>
        /// <returns></returns>
        public bool AddTrade(string Name, int TradeSourseKey)
        {
            // The name check is an exact match across all trades. A duplicate creates nothing and
            // returns false.
            bool hadName = LibsTradeDal.EntitiesAccessor.Query("Name", Name).Count > 0;
            if (hadName)
            {
                return false;
            }
            // The new trade is stored before the copy, so the copied units can point at its key.
            int TradeKey = AddTrade(Name);
            CopyUnitsAndItems(TradeSourseKey, TradeKey);
            // Returns true whatever the copy does, because CopyUnitsAndItems always returns true.
            return true;
        }
        /// <summary>
        /// 新增工种
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int AddTrade(string Name)
        {
            // Returns the new Key so a caller can attach copies to it. The count AddEntity returns
            // is not checked.
            LibsTrade entity = LibsTradeDal.EntitiesAccessor.CreateEntity();
            entity.Name = Name;
            // Key is the current maximum plus one, read before the insert.
            entity.Key = Convert.ToInt32(LibsTradeDal.GetMaxValue("Key")) + 1;
            // Sort is one above the highest trade Sort.
            entity.Sort = Convert.ToInt32(LibsTradeDal.GetMaxValue("Sort")) + 1;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            LibsTradeDal.EntitiesAccessor.AddEntity(entity);
            return entity.Key;
        }
          /// <summary>
        /// 复制合同段和分项工程
        /// </summary>
        /// <param name="TradeSourseKey">源工种标识</param>
        /// <param name="TradeKey">目标工种标识</param>
        /// <returns></returns>
        public bool CopyUnitsAndItems(int TradeSourseKey, int TradeKey)
        {
            // Loads every unit of the source trade, across all tiers and grades, ordered by Sort.
            IList<LibsUnit> units = GetUnitByTradeKeyAndTierKey(TradeSourseKey, -1, -1);
            int unitsourcekey = 0;
            for (int i = 0; i < units.Count; i++)
            {
                // The source key is saved first, because the same object's Key is overwritten on
                // the next lines and CopyItems needs the original to read the items.
                unitsourcekey = units[i].Key;
                LibsUnit tmp = units[i];
                // The loaded source object is reused as the new row: only Key, TradeKey, Sort and
                // the create fields change. Remark and ModifyUser carry over from the source.
                tmp.Key = Convert.ToInt32(LibsUnitDal.GetMaxValue("Key")) + 1;
                tmp.TradeKey = TradeKey;
                // Counts the target trade's units already in the same tier. If two exist, the
                // first copy gets Sort 3 and the next gets 4, keeping the source order after them.
                tmp.Sort=GetUnitByTradeKeyAndTierKey(tmp.TradeKey, tmp.TierKey, -1).Count+1;
                tmp.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                tmp.CreateDate = DateTime.Now;
                tmp.ModifyDate = DateTime.Now;
                LibsUnitDal.EntitiesAccessor.AddEntity(tmp);
                // Copies the items only after the unit is added, so they attach to the new unit
                // key.
                CopyItems(unitsourcekey, tmp.Key);
            }
            return true;
        }
                /// <summary>
        /// 复制分项工程
        /// </summary>
        /// <param name="SourseUnitKey">源合同段标识</param>
        /// <param name="UnitKey">目标合同段标识</param>
        /// <returns></returns>
        public bool CopyItems(int SourseUnitKey,int UnitKey)
        {
            
            // Items are read in Sort order and each loaded object is stored again under a new key.
            IList<LibsItem> items = GetItemByUnitKey(SourseUnitKey);
            for (int i = 0; i < items.Count; i++)
            {
                LibsItem tmp = items[i];
                tmp.Key = Convert.ToInt32(LibsItemDal.GetMaxValue("Key")) + 1;
                tmp.UnitKey = UnitKey;
                // Places each copy after the items already in the target unit. Because each add
                // raises the count, copies get consecutive Sort values.
                tmp.Sort = LibsItemDal.EntitiesAccessor.Query("UnitKey", tmp.UnitKey).Count + 1; ;
                tmp.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                tmp.CreateDate = DateTime.Now;
                tmp.ModifyDate = DateTime.Now;
                LibsItemDal.EntitiesAccessor.AddEntity(tmp);
            }
            // Always returns true; AddEntity results are not checked.
            return true;
        }
         /// <summary>
        /// 分层字典复制
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="TradeKey"></param>
        /// <returns></returns>
        public bool TierItemCopy(int Key, int TradeKey,int SourceKey)
        {
            // Copying a tier onto itself returns at once, before the delete below would empty both
            // sides.
            if (Key == SourceKey)
            {
                return true;
            }
            // Target units are matched to TradeKey and the exact tier Key only.
            IList<LibsUnit> units = GetUnitByTradeKeyAndTierKey(TradeKey, Key, -1);
            for (int i = 0; i < units.Count; i++)
            {
                // Each unit is reloaded by key to get the primary key passed to DeleteEntity.
                LibsUnit UnitEntity = GetUnitByKey(units[i].Key);
                LibsUnitDal.EntitiesAccessor.DeleteEntity(UnitEntity.PrimaryKey);

                // Items are looked up by the unit key after the unit row is gone. The lookup goes
                // by UnitKey only, so it still finds them.
                IList<LibsItem> items =GetItemByUnitKey(units[i].Key);
                for (int j = 0; j < items.Count; j++)
                {
                    LibsItem itemEntity = GetItemByKey(items[j].Key);
                    LibsItemDal.EntitiesAccessor.DeleteEntity(itemEntity.PrimaryKey);
                }
            }

            // Source units are read after the target is cleared. Key and SourceKey differ here,
            // so the source list is intact.
            IList<LibsUnit> sourceunits = GetUnitByTradeKeyAndTierKey(TradeKey, SourceKey, -1);

            for (int i = 0; i < sourceunits.Count; i++)
            {
                // The items are read before the unit's Key is replaced. tmp on the next line is
                // the same object as sourceunits[i], so afterwards its Key would already point at
                // the copy.
                IList<LibsItem> items = GetItemByUnitKey(sourceunits[i].Key);


                LibsUnit tmp = sourceunits[i];
                // New key, and TierKey moves to Key. Sort is kept from the source, unlike
                // CopyUnitsAndItems, which counts the existing units.
                tmp.Key = Convert.ToInt32(LibsUnitDal.GetMaxValue("Key")) + 1;
                tmp.TradeKey = sourceunits[i].TradeKey;
                tmp.TierKey = Key;
                tmp.Name = sourceunits[i].Name;
                tmp.Category = sourceunits[i].Category;
                tmp.Grade = sourceunits[i].Grade;
                tmp.Description = sourceunits[i].Description;
                tmp.Mode = sourceunits[i].Mode;
                tmp.Target = sourceunits[i].Target;
                tmp.Sort = sourceunits[i].Sort;
                tmp.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                tmp.CreateDate = DateTime.Now;
                tmp.ModifyDate = DateTime.Now;
                LibsUnitDal.EntitiesAccessor.AddEntity(tmp);

                // Items are re-added under the new unit key with their source Sort unchanged.
                for (int j = 0; j < items.Count; j++)
                {
                    LibsItem itemtemp = items[j];
                    itemtemp.Key = Convert.ToInt32(LibsItemDal.GetMaxValue("Key")) + 1;
                    itemtemp.UnitKey = tmp.Key;
                    itemtemp.Name = items[j].Name;
                    itemtemp.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                    itemtemp.CreateDate = DateTime.Now;
                    itemtemp.ModifyDate = DateTime.Now;
                    LibsItemDal.EntitiesAccessor.AddEntity(itemtemp);
                }

            }
            // Always returns true; delete and add results are not checked.
            return true;
        }
        public bool RenameTrade(int TradeKey,string Name)
        {
            // The name check covers every trade, including this one. Renaming a trade to its
            // current name therefore returns false.
            bool hadName = LibsTradeDal.EntitiesAccessor.Query("Name", Name).Count > 0;
            if (hadName)
            {
                return false;
            }
            LibsTrade entity = GetTradeByKey(TradeKey);
            entity.Name = Name;
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            // True when the update affected at least one row.
            int n = LibsTradeDal.EntitiesAccessor.UpdateEntity(entity);
            return n > 0;
        }
        public bool DeleteTrade(int TradeKey)
        {
            // Deletes the trade row, then every unit it owns in any tier, each with its items. The
            // result is true even if nothing was deleted.
            LibsTrade entity = GetTradeByKey(TradeKey);
            IEntityKey id = entity.PrimaryKey;
            LibsTradeDal.EntitiesAccessor.DeleteEntity(id);

            DeleteUnitsAndItems(TradeKey);
            return true;
        }
        public bool UpdateTrade(int TradeKey,int TradeSourseKey)
        {
            // Replaces all of the trade's units and items with copies of the source trade's. If
            // both keys are the same, the delete runs first, so the copy finds nothing and the
            // trade is left empty.
            DeleteUnitsAndItems(TradeKey);
            CopyUnitsAndItems(TradeSourseKey, TradeKey);
            return true;
        }
        /// <summary>
        /// Leaving TierKey at -1 covers every tier, and passing TradeKey -1 covers every trade.
        /// Grade is always unfiltered and tier matching is exact.
        /// </summary>
        public bool DeleteUnitsAndItems(int TradeKey, int TierKey = -1)
        {
            IList<LibsUnit> units = GetUnitByTradeKeyAndTierKey(TradeKey, TierKey, -1);
            for (int i = 0; i < units.Count; i++)
            {
                // Items are removed before their unit. DeleteUnit then runs its own item delete,
                // which finds none.
                DeleteItems(units[i].Key);
                DeleteUnit(units[i].Key);
            }
            return true;
        }
        public bool DeleteItems(int UnitKey)
        {
            // Deletes the unit's items one by one through DeleteItem; individual results are
            // ignored.
            IList<LibsItem> items = GetItemByUnitKey(UnitKey);
            for (int i = 0; i < items.Count; i++)
            {
                DeleteItem(items[i].Key);
            }
            return true;
        }

        /// <summary>
        /// DBField is used as the column name in the query, so only a name matching a LibsTier
        /// property gets through; anything else throws. Returns the key of the first tier whose
        /// field equals Value, or -1 if none does.
        /// </summary>
        public int AjaxValidateTier(string DBField, string Value)
        {
            if (!IsColumnOf<LibsTier>(DBField))
            {
                throw new ArgumentException("DBField");
            }
            IList<LibsTier> tier = LibsTierDal.EntitiesAccessor.Query(DBField, Value);
            if (tier.Count > 0)
            {
                return tier[0].Key;
            }
            return -1;
        }
        /// <summary>
        /// Same check and result as AjaxValidateTier, against LibsUnit properties and unit rows.
        /// </summary>
        public int AjaxValidateUnit(string DBField, string Value)
        {
            if (!IsColumnOf<LibsUnit>(DBField))
            {
                throw new ArgumentException("DBField");
            }
            IList<LibsUnit> tier = LibsUnitDal.EntitiesAccessor.Query(DBField, Value);
            if (tier.Count > 0)
            {
                return tier[0].Key;
            }
            return -1;
        }
        /// <summary>
        /// Same check and result as AjaxValidateTier, against LibsItem properties and item rows.
        /// </summary>
        public int AjaxValidateItem(string DBField, string Value)
        {
            if (!IsColumnOf<LibsItem>(DBField))
            {
                throw new ArgumentException("DBField");
            }
            IList<LibsItem> tier = LibsItemDal.EntitiesAccessor.Query(DBField, Value);
            if (tier.Count > 0)
            {
                return tier[0].Key;
            }
            return -1;
        }

        /// <summary>
        /// Backing field for LibsWorkInstructionFileDal; null until that property is first read.
        /// </summary>
        private EntityObjectAccessor<LibsWorkInstructionFile> libsWorkInstructionFileDal;

        public EntityObjectAccessor<LibsWorkInstructionFile> LibsWorkInstructionFileDal
        {
            get
            {
                if (libsWorkInstructionFileDal == null)
                {
                    libsWorkInstructionFileDal = new EntityObjectAccessor<LibsWorkInstructionFile>();
                }
                return libsWorkInstructionFileDal;
            }
        }
         /// <summary>
        /// 根据工种、分层和等级获取作业指导书文件
        /// </summary>
        /// <returns></returns>
        public LibsWorkInstructionFile GetWorkInstructionFileByTradeTierGrade(int TradeKey, int TierKey, int Grade)
        {
            // All three keys must match exactly, with no -1 wildcard.
            IList<LibsWorkInstructionFile> libsWorkInstructionFiles = LibsWorkInstructionFileDal.EntitiesAccessor.Query("(TradeKey = @tradeKey and TierKey = @tierKey and Grade = @grade)",
              LibsWorkInstructionFileDal.Database.CreateParameter("@tradeKey", TradeKey),
               LibsWorkInstructionFileDal.Database.CreateParameter("@tierKey", TierKey),
                 LibsWorkInstructionFileDal.Database.CreateParameter("@grade", Grade));
            if (libsWorkInstructionFiles.Count > 0)
            {
                // If several rows match, only the first one the query returns is used. No match
                // returns null.
                return libsWorkInstructionFiles[0];
            }
            return null;
        }

        /// <summary>
        /// The key is the current maximum plus one. FileKey links the record to a stored document,
        /// which DeleteWorkInstructionFile removes together with the record.
        /// </summary>
        public bool AddWorkInstructionFile(int TradeKey,int TierKey, int Grade, int FileKey)
        {
          LibsWorkInstructionFile entity=LibsWorkInstructionFileDal.EntitiesAccessor.CreateEntity();
            entity.Key =Convert.ToInt32( LibsWorkInstructionFileDal.GetMaxValue("Key"))+1;
            entity.TradeKey = TradeKey;
            entity.TierKey = TierKey;
            entity.Grade = Grade;
            entity.FileKey = FileKey;
            entity.Remark = "";
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = DateTime.Now;
            entity.ModifyDate = DateTime.Now;
            int n = LibsWorkInstructionFileDal.EntitiesAccessor.AddEntity(entity);
            return n > 0;
        }
        public bool DeleteWorkInstructionFile(int Key)
        {
            LibsWorkInstructionFile entity = LibsWorkInstructionFileDal.CreateEntity("Key",Key);
            IEntityKey id = entity.PrimaryKey;
            // A FileKey of 0 or less means no document is linked, so only the record is deleted.
            if (entity.FileKey > 0)
            {
                // The document is removed before the record. If this throws, the record is not
                // deleted.
                ProjectControllerContext.Current.DocumentController.DeleteDocumentFile(entity.FileKey);
            }
            int n = LibsWorkInstructionFileDal.EntitiesAccessor.DeleteEntity(id);
            return n > 0;
        }
         
        public EntityPagingData<LibsWorkInstructionFile> GetWorkInstructionFilePagingData(int pageIndex, int pageSize, string orderby, int TradeKey, int TierKey)
        {
            // orderby is checked against LibsWorkInstructionFile's properties. As in
            // GetPagingData, pageSize goes before pageIndex.
            return LibsWorkInstructionFileDal.EntitiesAccessor.QueryPaging("(TradeKey = @tradeKey and TierKey = @tierKey)", pageSize, pageIndex, CheckOrderBy<LibsWorkInstructionFile>(orderby), 
                LibsWorkInstructionFileDal.Database.CreateParameter("@tradeKey", TradeKey), 
                LibsWorkInstructionFileDal.Database.CreateParameter("@tierKey", TierKey));
        }
        /// <summary>
        /// 交换两个合同段的排序
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="Sourse"></param>
        /// <returns></returns>
        public bool MoveUnit(int Target, int Sourse)
        {
            // Any exception while loading or saving is caught and reported as false.
            try
            {
                int Temp = 0;
                LibsUnit entity = GetUnitByKey(Sourse);
                LibsUnit target = GetUnitByKey(Target);

                // Swaps the two Sort values. Example: Sort 3 and 7 become 7 and 3.
                Temp = entity.Sort;
                entity.Sort = target.Sort;
                target.Sort = Temp;

                // The two updates are separate calls. If the second fails after the first is
                // saved, nothing here restores the first.
                LibsUnitDal.EntitiesAccessor.UpdateEntity(entity);
                LibsUnitDal.EntitiesAccessor.UpdateEntity(target);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
