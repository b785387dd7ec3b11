/*
 * Manages a tree of lore types and the lore nodes filed under them, using two entity accessors
 * that are created on first use. A type points to its parent through ParentKey, which is 0 for a
 * root. It also stores a Level one above its parent and a Sort position among its siblings. A node
 * points to its type through TypeKey and has its own Sort. GetChildrensOfLoreType walks the tree
 * recursively, and the node searches turn its result into a list of type keys. Adds take the
 * current maximum key plus one, while deletes and level-changing updates renumber the siblings
 * left behind.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.LoreLibs
{
    public class LoreTypeController : BaseController
    {
        private EntityObjectAccessor<LibsLoreType> loreTypeDal;
        private EntityObjectAccessor<LibsLoreNode> loreNodeDal;
        /// <summary>
        /// Built on the first read and then reused for the rest of this controller instance's life.
        /// </summary>
        public EntityObjectAccessor<LibsLoreType> LoreTypeDal
        {
            get
            {
                if (loreTypeDal == null)
                {
                    loreTypeDal = new EntityObjectAccessor<LibsLoreType>();
                }
                return loreTypeDal;
            }
        }
        public EntityObjectAccessor<LibsLoreNode> LoreNodeDal
        {
            get
            {
                if (loreNodeDal == null)
                {
                    loreNodeDal = new EntityObjectAccessor<LibsLoreNode>();
                }
                return loreNodeDal;
            }
        }
        public IList<LibsLoreType> GetAllLoreType()
        {
            return LoreTypeDal.EntitiesAccessor.QueryAll();
        }
        /// <summary>
        /// Looks up by the "Key" column and returns the first match, or null when no row matches.
        /// AddLoreType and UpdateLoreType read null as "no parent".
        /// </summary>
        public LibsLoreType GetLoreTypeByKey(int Key)
        {
            IList<LibsLoreType> list = LoreTypeDal.EntitiesAccessor.Query("Key", Key);
            LibsLoreType entity = null;
            if (list.Count > 0) 
            {
                entity = list[0];
            }
            return entity;
        }
        public IList<LibsLoreType> GetLoreType(int ParentKey)
        {
            return LoreTypeDal.EntitiesAccessor.Query("ParentKey", ParentKey);
        }
        public EntityPagingData<LibsLoreNode> GetLoreNodeByLoreType(int pageIndex,int pageSize,string orderby,string Name,int LoreType)
        {
            IList<LibsLoreType> list = GetChildrensOfLoreType(LoreType);
            // Starting from LoreType itself puts at least one key in the IN list, even for a type
            // with no children.
            System.Text.StringBuilder sb = new StringBuilder(LoreType.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                sb.AppendFormat(",{0}", list[i].Key);
            }
            EntityPagingData<LibsLoreNode> pagedata=LoreNodeDal.EntitiesAccessor.QueryPaging(" ( Name like N'%'+@name+N'%' AND TypeKey in (" + sb.ToString() + ") ) ", pageSize, pageIndex, orderby, new DbParameter[] { LoreNodeDal.Database.CreateParameter("@name", Name) });
            return pagedata;
        }
        /// <summary>
        /// Uses the same name and subtree filter as the paged overload but returns every match at
        /// once.
        /// </summary>
        public IList<LibsLoreNode> GetLoreNodeByLoreType(string Name, int LoreType)
        {
            IList<LibsLoreType> list = GetChildrensOfLoreType(LoreType);
            System.Text.StringBuilder sb = new StringBuilder(LoreType.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                sb.AppendFormat(",{0}", list[i].Key);
            }
            IList<LibsLoreNode> nodesList = LoreNodeDal.EntitiesAccessor.Query(" ( Name like N'%'+@name+N'%' AND TypeKey in (" + sb.ToString() + ") ) ", new DbParameter[] { LoreNodeDal.Database.CreateParameter("@name", Name) });
            return nodesList;
        }
        /// <summary>
        /// Loads the direct children ordered by Sort and copies them. It then appends each child's
        /// descendants, so the result holds all direct children first, followed by each child's
        /// subtree in turn. For example, if 1 has children 2 and 3 and 2 has child 4, the result is
        /// [2,3,4]. The recursion ends only when the ParentKey links contain no cycle.
        /// </summary>
        public List<LibsLoreType> GetChildrensOfLoreType(int LoreType)
        {
            IList<LibsLoreType> list = LoreTypeDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ", new DbParameter[] { LoreTypeDal.Database.CreateParameter("@parentKey", LoreType) });
            List<LibsLoreType> nodelist = new List<LibsLoreType>(list);
            for (int i = 0; i < list.Count;i++)
            {
                nodelist.AddRange(GetChildrensOfLoreType(list[i].Key));
            }
            return nodelist;
        }
        public bool AddLoreType(string Name, string Code, int ParentKey, string Description, string Summary)
        {
            LibsLoreType entity = LoreTypeDal.EntitiesAccessor.CreateEntity();
            // The new key is one above the largest existing Key.
            entity.Key = Convert.ToInt32(LoreTypeDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            entity.Code = Code;
            LibsLoreType parentEntity = GetLoreTypeByKey(ParentKey);
            // When ParentKey is 0 or names no existing type, the new type becomes a root at level
            // 0.
            if (parentEntity == null)
            {
                entity.Level = 0;
                entity.ParentKey = 0;
            }
            else
            {
                // Level is stored as a byte, so Convert.ToByte throws OverflowException if the
                // parent's level is already 255.
                entity.Level = Convert.ToByte(parentEntity.Level + 1);
                entity.ParentKey = ParentKey;
            }
            // Places the new type after its existing siblings. With three types already under
            // ParentKey, Sort becomes 4.
            entity.Sort = GetLoreType(ParentKey).Count + 1;
            entity.Description = Description;
            entity.Summary = Summary;
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = System.DateTime.Now;
            entity.ModifyDate = System.DateTime.Now;
            entity.Remark = "";
            int success = LoreTypeDal.EntitiesAccessor.AddEntity(entity);
            // Succeeds when the accessor reports at least one affected row.
            return success>0;
        }
        public bool UpdateLoreType(int Key, string Name, string Code, int ParentKey, string Description, string Summary)
        {
            // Refuses to make a type its own parent or to move it under one of its descendants.
            // Either move would form a cycle that GetChildrensOfLoreType would recurse into
            // forever. For example, moving type 2 under its grandchild 4 returns false before
            // anything is changed.
            if (ParentKey == Key || GetChildrensOfLoreType(Key).Exists(delegate(LibsLoreType t) { return t.Key == ParentKey; }))
            {
                return false;
            }
            // When no row has this Key, entity is null and the next line throws.
            LibsLoreType entity = GetLoreTypeByKey(Key);
            int oldLevel = entity.Level;
            int oldParentKey = entity.ParentKey;
            entity.Name = Name;
            entity.Code = Code;
            LibsLoreType parentEntity = GetLoreTypeByKey(ParentKey);
            if (parentEntity == null)
            {
                entity.Level = 0;
                entity.ParentKey = 0;
            }
            else
            {
                entity.Level = Convert.ToByte(parentEntity.Level + 1);
                entity.ParentKey = ParentKey;
            }
            // Only a change of level gives the type a new Sort at the end of its new parent's
            // children. A move to a parent at the same level keeps the old Sort.
            if (oldLevel != entity.Level)
            {
                entity.Sort = GetLoreType(ParentKey).Count + 1;
            }
            entity.Description = Description;
            entity.Summary = Summary;
            entity.ModifyDate = System.DateTime.Now;
            entity.Remark = "";
            int success = LoreTypeDal.EntitiesAccessor.UpdateEntity(entity);
            // After the save, this renumbers the former siblings to close the gap the type left.
            if (oldLevel != entity.Level)
            {
                LoreTypeSortByParentKey(oldParentKey);
            }
            return success > 0;
        }
        public bool DeleteLoreType(int Key)
        {
            LibsLoreType entity = GetLoreTypeByKey(Key);
            int parentKey = entity.ParentKey;
            IEntityKey key = entity.PrimaryKey;
            int success = LoreTypeDal.EntitiesAccessor.DeleteEntity(key);
            // Runs after the delete so that the removed row is not counted in the renumbering.
            LoreTypeSortByParentKey(parentKey);
            return success > 0;
        }
        /// <summary>
        /// Rewrites the Sort of every child of Key to 1..n, keeping their current order and saving
        /// one update per row. For example, Sort values 1, 3, 4 become 1, 2, 3.
        /// </summary>
        public void LoreTypeSortByParentKey(int Key)
        {
            IList<LibsLoreType> list = LoreTypeDal.EntitiesAccessor.Query(" ParentKey=@parentKey order by Sort ", new DbParameter[] { LoreTypeDal.Database.CreateParameter("@parentKey", Key) });
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Sort = i + 1;
                LoreTypeDal.EntitiesAccessor.UpdateEntity(list[i]);
            }
        }



        public IList<LibsLoreNode> GetAllLoreNode()
        {
            return LoreNodeDal.EntitiesAccessor.QueryAll();
        }
        /// <summary>
        /// Returns the first node whose Key matches, or null when none does.
        /// </summary>
        public LibsLoreNode GetLoreNodeByKey(int Key)
        {
            IList<LibsLoreNode> list = LoreNodeDal.EntitiesAccessor.Query("Key",Key);
            LibsLoreNode entity = null;
            if (list.Count > 0)
            {
                entity = list[0];
            }
            return entity;
        }
        public IList<LibsLoreNode> GetLoreNode(int TypeKey)
        {
            return LoreNodeDal.EntitiesAccessor.Query("TypeKey", TypeKey);
        }
        /// <summary>
        /// ParentKey is stored as the node's TypeKey, and Sort places the node after the nodes
        /// already under that type.
        /// </summary>
        public bool AddLoreNode(string Name, string Code, int ParentKey, string Description, string Summary)
        {
            LibsLoreNode entity = LoreNodeDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(LoreNodeDal.GetMaxValue("Key")) + 1;
            entity.Name = Name;
            entity.Code = Code;
            entity.TypeKey = ParentKey;
            entity.Sort = GetLoreNode(ParentKey).Count + 1;
            entity.Description = Description;
            entity.Summary = Summary;
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = System.DateTime.Now;
            entity.ModifyDate = System.DateTime.Now;
            entity.Remark = "";
            int success = LoreNodeDal.EntitiesAccessor.AddEntity(entity);
            return success > 0;
        }
        /// <summary>
        /// Changing TypeKey here keeps the node's Sort and does not renumber either type's nodes.
        /// </summary>
        public bool UpdateLoreNode(int Key, string Name, string Code, int TypeKey, string Description, string Summary)
        {
            LibsLoreNode entity = GetLoreNodeByKey(Key);
            entity.Name = Name;
            entity.Code = Code;
            entity.TypeKey = TypeKey;
            entity.Description = Description;
            entity.Summary = Summary;
            entity.ModifyDate = System.DateTime.Now;
            entity.Remark = "";
            int success = LoreNodeDal.EntitiesAccessor.UpdateEntity(entity);
            return success > 0;
        }
        public bool DeleteLoreNode(int Key)
        {
            // A missing Key leaves entity null, so the next line throws.
            LibsLoreNode entity = GetLoreNodeByKey(Key);
            int TypeKey = entity.TypeKey;
            IEntityKey key = entity.PrimaryKey;
            int success = LoreNodeDal.EntitiesAccessor.DeleteEntity(key);
            LoreNodeSortByTypeKey(TypeKey);
            return success > 0;
        }
        /// <summary>
        /// Renumbers the nodes of one type to 1..n in their current Sort order. The parameter is
        /// built through the type accessor's Database while the query runs on the node accessor.
        /// </summary>
        public void LoreNodeSortByTypeKey(int TypeKey)
        {
            IList<LibsLoreNode> list = LoreNodeDal.EntitiesAccessor.Query(" TypeKey=@typeKey order by Sort ", new DbParameter[] { LoreTypeDal.Database.CreateParameter("@typeKey", TypeKey) });
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Sort = i + 1;
                LoreNodeDal.EntitiesAccessor.UpdateEntity(list[i]);
            }
        }


        /// <summary>
        /// Looks up types by a caller-named column and value. It returns the first match's Key, or
        /// -1 when nothing matches, so a caller can tell whether a value is already taken.
        /// </summary>
        public int AjaxValidateType(string DBField, string Value)
        {
            IList<LibsLoreType> list = LoreTypeDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
            {
                return list[0].Key;
            }
            return -1;
        }
        /// <summary>
        /// Does the same lookup as AjaxValidateType, but for lore nodes.
        /// </summary>
        public int AjaxValidateNode(string DBField, string Value)
        {
            IList<LibsLoreNode> list = LoreNodeDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
            {
                return list[0].Key;
            }
            return -1;
        }
    }
}
