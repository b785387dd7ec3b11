/*
 * Provides generic add, read, update and delete operations for any entity type whose rows belong
 * to a sub-project through SubProjectKey. Each entity type gets one EntityObjectAccessor, created
 * on first use and kept in a per-instance dictionary until ClearAccessorCache empties it. Reads
 * filter by Key or by SubProjectKey with an optional Flag. Inserts assign the next Key as the
 * table's largest Key plus one, and the list insert repeats the single insert for each item.
 * Deletes either remove every row of a sub-project or one row by Key.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using System.Data.Common;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// 
    /// 对SubProjectSurtables进行添加、修改和删除
    /// 
    /// 简单调用方式：
    /// SubProjectSurtableController surtablecontroller = new SubProjectSurtableController();
    /// surtablecontroller.GetSurtableByKey<BusiAssetValueAssessment>(key);
    /// 
    /// 
    /// </summary>
    public class SubProjectSurtableController
    {
        /// <summary>
        /// Maps each entity type to its accessor, stored as object and cast back to
        /// EntityObjectAccessor&lt;T&gt; in GetAccessor. Entries are only ever added under
        /// typeof(T), so the cast always matches.
        /// </summary>
        private Dictionary<Type, object> accessorCache = new Dictionary<Type, object>();
        
        /// <summary>
        /// 根据实体类获取EntityObjectAccessor，并记录到字典中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public EntityObjectAccessor<T> GetAccessor<T>() where T:EntityObject, new()
        {
            // On a cache miss the new accessor is stored and returned directly; later calls for
            // the same T get that same instance.
            if (!accessorCache.ContainsKey(typeof(T)))
            {
                EntityObjectAccessor<T> accessor = new EntityObjectAccessor<T>();
                accessorCache.Add(typeof(T), accessor);
                return accessor;
            }

            return (EntityObjectAccessor<T>)accessorCache[typeof(T)];
        }

        /// <summary>
        /// 获取一个的子项目表的表单，返回实体类，如果不存在，返回null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Key"></param>
        /// <returns></returns>
        public T GetSurtableByKey<T>(int Key)  where T : EntityObject ,new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            IList<T> surtable =  objAccessor.EntitiesAccessor.Query("Key",Key);

            // Returns null when no row has the key; if several rows match, only the first is
            // returned.
            if (surtable.Count == 0)
            {
                return null;
            }
            return surtable[0];
        }

        /// <summary>
        /// 获取特定子项目下某个表的表单
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SubProjKey"></param>
        /// <returns></returns>
        public IList<T> GetSurtable<T>(int SubProjKey, int Flag = -1)  where T : EntityObject ,new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            // The default Flag of -1 makes the OR branch true for every row, so all of the
            // sub-project's rows come back; any other value also requires Flag to equal it.
            IList<T> surtable = objAccessor.EntitiesAccessor.Query("SubProjectKey=@subProjKey and (Flag=@flag or @flag=-1)",
                objAccessor.EntitiesAccessor.Database.CreateParameter("@subProjKey",SubProjKey),
                objAccessor.EntitiesAccessor.Database.CreateParameter("@flag",Flag));

            return surtable;
            
        }

        /// <summary>
        /// 添加子项目下的某个表单行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SubProjKey"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool AddSurtable<T>(int SubProjKey, dynamic info)  
            where T : EntityObject ,new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            int i = 0;

            //动态设置插入的新的主键key
            info.Key = Convert.ToInt32(objAccessor.GetMaxValue("Key")) + 1;
            //动态设置子项目的Key
            info.SubProjectKey = SubProjKey;

            // The call is dispatched dynamically on info's run-time type. The result is true when
            // at least one row was inserted.
            i = objAccessor.EntitiesAccessor.AddEntity(info);
            return (i) > 0;
            
        }

        /// <summary>
        /// 添加子项目下的某个表单行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SubProjKey"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool AddSurtable<T>(int SubProjKey, List<T> list) where T : EntityObject, new()
        {
            
            int iSuccess = 0;
            // Each item is inserted through the dynamic overload, which reads the largest Key
            // again each time. With a largest Key of 10 and three successful inserts, the items
            // get Keys 11, 12 and 13.
            foreach (T item in list)
            {
               
                bool b =  (bool)this.AddSurtable<T>(SubProjKey, item);
                if (b)
                {
                    iSuccess++;
                }
            }
            // An empty list returns true, because 0 successes equals a count of 0.
            return iSuccess == list.Count;
        }

        

        /// <summary>
        /// 修改子项目下的某个表单行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool UpdateSurtable<T>(T info)  where T : EntityObject ,new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            int i = 0;
            // Writes the entity as given; nothing is loaded first and no fields are stamped.
            i = objAccessor.EntitiesAccessor.UpdateEntity(info);
            return (i)>0;
            
        }

        /// <summary>
        /// 删除子项目下的某个项目的表单，删除指定的表单的所有行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SubProjKey"></param>
        /// <returns></returns>
        public bool DeleteSurtable<T>(int SubProjKey) where T : EntityObject, new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            IList<T> surtable = objAccessor.EntitiesAccessor.Query("SubProjectKey", SubProjKey);

            int i = 0;


            // Each matching row is deleted by primary key and the affected-row counts are summed.
            foreach (T item in surtable)
            {
                IEntityKey key = item.PrimaryKey;
                i += objAccessor.EntitiesAccessor.DeleteEntity(key);
            }
            
            // True when the summed count equals the number of rows found, so a sub-project with no
            // rows returns true.
            return i == surtable.Count;

        }

        /// <summary>
        /// 删除子项目下的某个项目的表单行，选择Key
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeleteSurtableByKey<T>(int Key) where T : EntityObject, new()
        {
            EntityObjectAccessor<T> objAccessor = this.GetAccessor<T>();
            IList<T> surtable = objAccessor.EntitiesAccessor.Query("Key", Key);

            // Unlike DeleteSurtable, finding no row is reported as failure.
            if (surtable.Count == 0)
            {
                return false;
            }
            else
            {
                IEntityKey key = surtable[0].PrimaryKey;
                int i = objAccessor.EntitiesAccessor.DeleteEntity(key);
                return i > 0;
            }

        }

        /// <summary>
        /// Drops every cached accessor, so the next GetAccessor call for any type builds a fresh
        /// one.
        /// </summary>
        public void ClearAccessorCache()
        {
            accessorCache.Clear();
        }
    }
}
