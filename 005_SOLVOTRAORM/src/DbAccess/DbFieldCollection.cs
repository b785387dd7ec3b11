/*
 * Narrows DbColumnCollection to hold only DbField items. The typed members forward to the base
 * collection, and CheckObjectClass throws for anything that is not a DbField. The copy methods
 * hand the contents back as DbField. The constructor is internal, so instances come only from this
 * assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 字段（Column）信息集合类。
    /// </summary>
    public class DbFieldCollection : DbColumnCollection
    {
        #region 构造函数

        /// <summary>
        /// 初始化当前类的一个新实例。
        /// </summary>
        internal DbFieldCollection()
        {
        }

        #endregion

        #region 属性定义

        public virtual int Add(DbField field)
        {
            return base.Add(field);
        }

        public virtual bool Contains(DbField field)
        {
            return base.Contains(field);
        }

        public virtual int IndexOf(DbField field)
        {
            return base.IndexOf(field);
        }

        public virtual void Insert(int index, DbField field)
        {
            base.Insert(index, field);
        }

        public virtual void Remove(DbField field)
        {
            base.Remove(field);
        }

        /// <summary>
        /// Hides the base integer indexer and casts the stored item, which CheckObjectClass keeps
        /// to DbField. Code holding a DbColumnCollection reference still uses the base indexer.
        /// </summary>
        public new DbField this[int index]
        {
            get
            {
                return (DbField)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Resolves the name with the base IndexOf(string), then goes through the integer indexer
        /// above, so lookup by name and by position share one path.
        /// </summary>
        public new DbField this[string fieldName]
        {
            get
            {
                return this[this.IndexOf(fieldName)];
            }
            set
            {
                this[this.IndexOf(fieldName)] = value;
            }
        }

        #endregion

        #region 方法定义

        /// <summary>
        /// 将当前列集合内的列元素合拼到一个数组中返回。
        /// </summary>
        /// <returns> 指定类型 T 的列数组。 </returns>
        public DbField[] ToArray()
        {
            // Cast<DbField> enumerates in collection order and throws InvalidCastException on any
            // item that is not a DbField.
            return this.Cast<DbField>().ToArray();
        }

        /// <summary>
        /// 将当前列集合内的列元素合拼到一个列表中返回。
        /// </summary>
        /// <returns> 指定类型 T 的列列表。 </returns>
        public List<DbField> ToList()
        {
            // Builds a new list from a fresh array, so changing the list does not change this
            // collection.
            return this.ToArray().ToList();
        }

        /// <summary>
        /// 检查列表中的对象类型。
        /// </summary>
        /// <param name="value"> 由 System.Collections.CollectionBase.OnClear、System.Collections.CollectionBase.OnInsert、System.Collections.CollectionBase.OnSet 或 System.Collections.CollectionBase.OnRemove 传入的对象。 </param>
        /// <returns> 返回属性的特。 </returns>
        protected override bool CheckObjectClass(object value)
        {
            // Throws rather than returning false, so the method only ever returns true. A null
            // value also fails the is check and throws.
            if (!(value is DbField))
            {
                throw new InvalidCastException("传入的参数 value 不是类型 DbField 的实例。");
            }

            return value is DbField;
        }

        #endregion
    }
}
