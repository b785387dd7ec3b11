/*
 * Maintains a tree of department rows. Each row carries a ParentKey, a Level set to its parent's
 * Level plus one (or 0 when the parent isn't found), and a 1-based Sort position among its
 * siblings. A separate mapping table lists the departments linked to a department as its function
 * range. Add, update, delete and drag-move rewrite these three columns, and several then call
 * SortByParentKey to renumber a sibling list and ShiftChildrenLevel to carry a level change down
 * to every descendant. GetChildrensByParentKey walks the subtree recursively and supports both the
 * cycle check in UpdateDepartment and the level shift. Both accessors are created on first use and
 * kept for the controller's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Platform
{
    public class DepartmentController : BaseController
    {
        /// <summary>
        /// Accessor for department rows, built on the first read of DepartmentDal.
        /// </summary>
        private EntityObjectAccessor<OrgDepartment> departmentDal;
        /// <summary>
        /// Accessor for the department-to-department mapping rows that hold the function range,
        /// built on the first read of DepartmentMappingDal.
        /// </summary>
        private EntityObjectAccessor<OrgDepartmentMapping> departmentMappingDal;

        /// <summary>
        /// Creates the department accessor once and returns the same instance afterwards.
        /// </summary>
        public EntityObjectAccessor<OrgDepartment> DepartmentDal
        {
            get
            {
                if (departmentDal == null)
                {
                    departmentDal = new EntityObjectAccessor<OrgDepartment>();
                }
                return departmentDal;
            }
        }

        /// <summary>
        /// Creates the mapping accessor once and returns the same instance afterwards.
        /// </summary>
        public EntityObjectAccessor<OrgDepartmentMapping> DepartmentMappingDal
        {
            get
            {
                if (departmentMappingDal == null)
                {
                    departmentMappingDal = new EntityObjectAccessor<OrgDepartmentMapping>();
                }
                return departmentMappingDal;
            }
        }

        #region "方法"

        /// <summary>
        /// 获取公司机构信息列表，供树展示
        /// </summary>
        /// <returns></returns>
        public IList<OrgDepartment> GetAllDepartment()
        {
            // Returns every department row with no filter. The tree shape comes from each row's
            // ParentKey, Level and Sort.
            return DepartmentDal.EntitiesAccessor.QueryAll();
        }

        /// <summary>
        /// 获取分区下公司机构信息列表，供树展示
        /// </summary>
        /// <returns></returns>
        public IList<OrgDepartment> GetDepartmentOfPartition(int partitionKey)
        {
            // Matches departments whose OrganKey column equals partitionKey.
            return DepartmentDal.EntitiesAccessor.Query("OrganKey",partitionKey);            
        }

        /// <summary>
        /// 分页查询公司机构
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页数</param>
        /// <param name="orderby">排序</param>
        /// <param name="name">公司机构名称</param>
        /// <returns>公司机构列表</returns>
        public EntityPagingData<OrgDepartment> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {

            // Matches name as a substring through a bound parameter, so "ales" matches "Sales". An
            // empty name keeps every row with a non-null name.
            EntityPagingData<OrgDepartment> depts = DepartmentDal.EntitiesAccessor.QueryPaging(
                "Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby,
                 DepartmentDal.Database.CreateParameter("@name", name));
            return depts;
        }

        /// <summary>
        /// 获取公司机构
        /// </summary>
        /// <param name="Key">公司机构标识</param>
        /// <returns>公司机构</returns>
        public OrgDepartment GetDepartmentByKey(int Key)
        {
            // Query returns a list, so a missing key yields null here rather than throwing.
            // AddDepartment and UpdateDepartment rely on that null to place a node with an unknown
            // ParentKey at the root.
            IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query("Key", Key);
            OrgDepartment department = null;
            if (departments.Count > 0)
            {
                department = departments[0];
            }
            return department;
        }
        
        /// <summary>
        ///  添加公司机构
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="ShortName"></param>
        /// <param name="Code"></param>
        /// <param name="ParentKey"></param>
        /// <param name="OrganKey"></param>
        /// <param name="LinkManKey"></param>
        /// <param name="HeadEmpKey"></param>
        /// <param name="Remark"></param>
        /// <returns>添加是否成功</returns>
        public bool AddDepartment(string Name, string ShortName, string Code, int ParentKey, int OrganKey, int LinkManKey, int HeadEmpKey, string Remark)
        {
            OrgDepartment orgDepartment = DepartmentDal.EntitiesAccessor.CreateEntity(); 
            // The new key is the largest stored Key plus one.
            orgDepartment.Key = Convert.ToInt32(DepartmentDal.GetMaxValue("Key")) + 1;
            orgDepartment.Name = Name;
            orgDepartment.ShortName = ShortName;
            orgDepartment.Code = Code;
            // A ParentKey with no matching row makes the node a root, with Level 0 and ParentKey
            // 0. Otherwise the node sits one level below its parent, so a parent at Level 2 gives
            // Level 3.
            OrgDepartment parent = GetDepartmentByKey(ParentKey);
            if (parent == null)
            {
                orgDepartment.Level = 0;
                orgDepartment.ParentKey = 0;
            }
            else
            {
                orgDepartment.Level = Convert.ToByte(parent.Level + 1);
                orgDepartment.ParentKey = ParentKey;
            }
            // The new node goes last among its siblings: with three children already under the
            // parent, Sort becomes 4. The count is taken before the insert, so the new row is not
            // counted.
            orgDepartment.Sort = GetChildCountOfDepartment(orgDepartment.ParentKey) + 1;
            orgDepartment.OrganKey = OrganKey;
            orgDepartment.LinkManKey = LinkManKey;
            orgDepartment.HeadEmpKey = HeadEmpKey;
            orgDepartment.Remark = Remark;
            orgDepartment.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            orgDepartment.CreateDate = System.DateTime.Now;
            orgDepartment.ModifyDate = System.DateTime.Now;

            int result = DepartmentDal.EntitiesAccessor.AddEntity(orgDepartment);

            return result > 0 ? true : false;
        }

        /// <summary>
        /// 修改公司机构
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Name"></param>
        /// <param name="ShortName"></param>
        /// <param name="Code"></param>
        /// <param name="ParentKey"></param>
        /// <param name="OrganKey"></param>
        /// <param name="LinkManKey"></param>
        /// <param name="HeadEmpKey"></param>
        /// <param name="Remark"></param>
        /// <returns></returns>
        public bool UpdateDepartment(int Key, string Name, string ShortName, string Code, int ParentKey, int OrganKey, int LinkManKey, int HeadEmpKey, string Remark)
        {
            // Refuses a parent that is the node itself or any of its descendants, which would form
            // a loop. For a chain A > B > C, moving A under C returns false before anything is
            // loaded or saved.
            if (ParentKey == Key || GetChildrensByParentKey(Key).Exists(delegate(OrgDepartment d) { return d.Key == ParentKey; }))
            {
                return false;
            }
            OrgDepartment orgDepartment = GetDepartmentByKey(Key);
            // The old Level and ParentKey are captured before being overwritten; they drive the
            // re-sort of the old siblings and the level shift below.
            int level = orgDepartment.Level;
            int oldParentKey = orgDepartment.ParentKey;
            orgDepartment.Name = Name;
            orgDepartment.ShortName = ShortName;
            orgDepartment.Code = Code;
            OrgDepartment parent = GetDepartmentByKey(ParentKey);
            if (parent == null)
            {
                orgDepartment.Level = 0;
                orgDepartment.ParentKey = 0;
            }
            else
            {
                orgDepartment.Level =Convert.ToByte(parent.Level + 1);
                orgDepartment.ParentKey = ParentKey;
            }
            // Sort is recomputed only when Level changes. A move between two parents at the same
            // depth keeps the old Sort value under the new parent.
            if (level != orgDepartment.Level)
            {
                orgDepartment.Sort = GetChildCountOfDepartment(orgDepartment.ParentKey) + 1;
            }
            orgDepartment.OrganKey = OrganKey;
            orgDepartment.LinkManKey = LinkManKey;
            orgDepartment.HeadEmpKey = HeadEmpKey;
            orgDepartment.Remark = Remark;
            orgDepartment.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            orgDepartment.ModifyDate = System.DateTime.Now;
            // The node is saved before the re-sort below, so the query in SortByParentKey no
            // longer finds it under its old parent and closes the gap it left.
            int result = DepartmentDal.EntitiesAccessor.UpdateEntity(orgDepartment);
            //如果节点的层级发生改变，需要对老的“父节点”重新排序
            if (level != orgDepartment.Level)
            {
                //对老的“父节点”进行重新排序
                SortByParentKey(oldParentKey);
                // Descendants move by the same difference: a node going from Level 1 to Level 3
                // adds 2 to every descendant's Level.
                ShiftChildrenLevel(orgDepartment.Key, orgDepartment.Level - level);
            }
            // The result reflects only the node's own update, not the re-sort or the level shift.
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 删除公司机构
        /// </summary>
        /// <param name="Key"></param>
        /// <returns>删除是否成功</returns>
        public bool DeleteDepartment(int Key)
        {
            // The old ParentKey is read before the delete so the remaining siblings can be
            // renumbered afterwards: Sort values 1, 3, 4 become 1, 2, 3. Only this one row is
            // deleted; its children keep their ParentKey.
            OrgDepartment _department = GetDepartmentByKey(Key);
            int oldParentKey = _department.ParentKey;
            IEntityKey entityKey = _department.PrimaryKey;
            int result = DepartmentDal.EntitiesAccessor.DeleteEntity(entityKey);
            //对节点进行重新排序
            SortByParentKey(oldParentKey);
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 获取节点的子节点数
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public int GetChildCountOfDepartment(int Key)
        {
            // Counts direct children only; the order by clause does not affect the count.
            IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ",
                DepartmentDal.Database.CreateParameter("@parentKey", Key));
            return departments.Count;
        }

        /// <summary>
        /// 对指定父节点的子节点重新排序
        /// </summary>
        /// <param name="Key"></param>
        public void SortByParentKey(int Key)
        {
            // Renumbers the children of Key to 1 through n in their current Sort order, which
            // closes gaps and breaks ties: 2, 5, 5 become 1, 2, 3. Every row is written back, even
            // when its Sort is unchanged.
            IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query(" ParentKey=@parentKey order by Sort "
                , DepartmentDal.Database.CreateParameter("@parentKey", Key));
            for (int i = 0; i < departments.Count; i++)
            {
                departments[i].Sort = i + 1;
                DepartmentDal.EntitiesAccessor.UpdateEntity(departments[i]);
            }
        }

        /// <summary>
        /// 设于部门的功能范围
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        public bool SetFunctionRange(int Key, string MappingKey)
        {
            // Replaces the whole function range. Every existing mapping row for Key is deleted
            // first, then one row is added for each key in MappingKey, so an empty MappingKey
            // leaves the department with no mappings.
            IList<OrgDepartmentMapping> mappings = DepartmentMappingDal.EntitiesAccessor.Query("DeptKey", Key);
            for (int i = 0; i < mappings.Count; i++)
            {
                DepartmentMappingDal.EntitiesAccessor.DeleteEntity(mappings[i].PrimaryKey);
            }
            // Empty pieces are dropped. A piece that isn't an integer makes Convert.ToInt32 throw
            // after the old mappings are already gone.
            string[] arrKeys = MappingKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int result = 0;
            for (int i = 0; i < arrKeys.Length; i++)
            {
                OrgDepartmentMapping mapping = DepartmentMappingDal.EntitiesAccessor.CreateEntity();
                mapping.DeptKey = Key;
                mapping.MappingDeptKey = Convert.ToInt32(arrKeys[i]);
                mapping.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                mapping.CreateDate = System.DateTime.Now;
                mapping.ModifyDate = System.DateTime.Now;
                result += DepartmentMappingDal.EntitiesAccessor.AddEntity(mapping);
            }
            // Compares the sum of the AddEntity counts with the number of keys: three keys that
            // each report 1 give 3 == 3. An empty key list gives true.
            return result == arrKeys.Length;
        }

        /// <summary>
        /// 获得部门的功能范围
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetFunctionRange(int Key)
        {
            // Builds the comma-separated form that SetFunctionRange accepts, in the order Query
            // returns the rows. Mappings 4, 7 and 9 give "4,7,9", and no mappings give an empty
            // string.
            string keys = string.Empty;
            IList<OrgDepartmentMapping> mappings = DepartmentMappingDal.EntitiesAccessor.Query("DeptKey", Key);
            for (int i = 0; i < mappings.Count; i++)
            {
                if (i == 0)
                    keys += mappings[i].MappingDeptKey;
                else keys += "," + mappings[i].MappingDeptKey;
            }
            return keys;
        }

        /// <summary>
        /// 获取一个节点的所有子节点
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public List<OrgDepartment> GetChildrensByParentKey(int Key)
        {
            // Walks depth-first: each child is followed immediately by all of its descendants
            // before the next sibling. For A with children B (which has child D) and C, the result
            // is B, D, C. The node Key itself is never included.
            IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ",
                DepartmentDal.Database.CreateParameter("@parentKey", Key));
            List<OrgDepartment> deps = new List<OrgDepartment>();
            for (int i = 0; i < departments.Count; i++)
            {
                deps.Add(departments[i]);
                deps.AddRange(GetChildrensByParentKey(departments[i].Key));
            }
            return deps;
        }

        /// <summary>
        /// 子孙节点的层级随节点的层级变化而变化
        /// </summary>
        private void ShiftChildrenLevel(int Key, int LevelChange)
        {
            // Applies LevelChange to every descendant, not just direct children. A negative change
            // moves them up, so -1 turns Level 3 into 2, and Convert.ToByte throws if a result
            // falls outside 0 to 255.
            List<OrgDepartment> deps = GetChildrensByParentKey(Key);
            for (int i = 0; i < deps.Count; i++)
            {
                deps[i].Level = Convert.ToByte(deps[i].Level + LevelChange);
                DepartmentDal.EntitiesAccessor.UpdateEntity(deps[i]);
            }
        }

        /// <summary>
        /// 拖拽节点
        /// </summary>
        /// <param name="Target">目标</param>
        /// <param name="Sourse">拖拽源</param>
        /// <param name="Point">拖拽位置</param>
        /// <returns></returns>
        public bool MoveNode(int Target, int Sourse, string Point)
        {
            // Any exception ends the move with false, including the null that a missing source or
            // target produces. Updates already written before the exception stay written.
            try
            {
                int Temp = 0;
                OrgDepartment s = GetDepartmentByKey(Sourse);
                OrgDepartment t = GetDepartmentByKey(Target);
                // "top" swaps the Sort values of source and target. It does not check for a shared
                // parent and leaves Level and ParentKey unchanged.
                if (Point == "top")
                {
                    Temp = s.Sort;
                    s.Sort = t.Sort;
                    t.Sort = Temp;

                    DepartmentDal.EntitiesAccessor.UpdateEntity(s);
                    DepartmentDal.EntitiesAccessor.UpdateEntity(t);
                }
                else if (Point == "bottom")
                {
                    // "bottom" between siblings at the same level is the same plain Sort swap as
                    // "top".
                    if (s.Level == t.Level && s.ParentKey == t.ParentKey)
                    {
                        Temp = s.Sort;
                        s.Sort = t.Sort;
                        t.Sort = Temp;

                        DepartmentDal.EntitiesAccessor.UpdateEntity(s);
                        DepartmentDal.EntitiesAccessor.UpdateEntity(t);
                    }
                    else
                    {
                        // Otherwise the source becomes a sibling of the target, taking the
                        // target's Level and ParentKey and the position right after it: a target
                        // at Sort 3 gives the source Sort 4.
                        int oldLevel = s.Level;
                        s.Level = t.Level;
                        s.ParentKey = t.ParentKey;
                        s.Sort = t.Sort + 1;

                        DepartmentDal.EntitiesAccessor.UpdateEntity(s);

                        // Renumbers the new sibling list to 1 through n until the loop reaches the
                        // source or the target, then stops. SortByParentKey right after renumbers
                        // the whole list by the stored Sort values.
                        IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query(" ParentKey = @parentKey order by Sort ",
               DepartmentDal.Database.CreateParameter("@parentKey", t.ParentKey));

                        for (int i = 0; i < departments.Count; i++)
                        {
                            if (departments[i].Key == s.Key || departments[i].Key == t.Key)
                            {
                                break;
                            }
                            departments[i].Sort = i + 1;
                            DepartmentDal.EntitiesAccessor.UpdateEntity(departments[i]);
                        }
                        SortByParentKey(t.ParentKey);

                        // Carries the source's level change down to all of its descendants.
                        ShiftChildrenLevel(s.Key, s.Level - oldLevel);
                    }

                }
                else if (Point == "append")
                {
                    // "append" makes the source the last child of the target: one level below it,
                    // with Sort one past the target's current child count, so 2 existing children
                    // give Sort 3.
                    int oldLevel = s.Level;
                    s.Level = Convert.ToByte(t.Level + 1);
                    s.ParentKey = t.Key;
                    s.Sort = GetChildCountOfDepartment(t.Key) + 1;
                    DepartmentDal.EntitiesAccessor.UpdateEntity(s);

                    // The target's own sibling list is then renumbered, and the source's
                    // descendants shift by the source's level difference.
                    SortByParentKey(t.ParentKey);
                    ShiftChildrenLevel(s.Key, s.Level - oldLevel);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///Ajax验证方法
        /// </summary>
        /// <param name="DBField"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // Looks up rows whose DBField column equals Value and returns the first match's Key,
            // or -1 when none match.
            IList<OrgDepartment> departments = DepartmentDal.EntitiesAccessor.Query(DBField,Value);
            if (departments.Count > 0)
            {
                return departments[0].Key;
            }
            else
                return -1;
        }

        #endregion
    }
}
