using System;
using System.Collections.Generic;
using System.Linq;

using SOLVOTRA.ORM.DbAccess;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 实体列集合。
    /// </summary>
    public class EntityColumnCollection
        : ColumnCollection
    {
        #region Constructors 构造函数
        //-----------------------------------------------------------
        //以下是构造函数和构造分部函数的定义。

        /// <summary>
        /// 初始化 EntityColumnCollection 类型的新实例。
        /// </summary>
        internal EntityColumnCollection()
        { }
        #endregion


        #region Mehtods 方法
        //-----------------------------------------------------------
        //以下是方法的定义。

        /// <summary>
        /// 将对象添加到集合的结尾处。
        /// </summary>
        /// <param name="entityColumn">要添加到集合末尾处的对象，该值不能为 NULL。</param>
        /// <returns>传入的对象在集合中的位置。</returns>
        public virtual Int32 Add(EntityColumn entityColumn)
        {
            // These typed overloads route through the base ColumnCollection, where
            // CheckObjectClass enforces the element type.
            return base.Add(entityColumn);
        }

        /// <summary>
        /// 确定某元素是否在集合中。 
        /// </summary>
        /// <param name="entityColumn">要在集合中检测的对象。</param>
        /// <returns>如果 entityColumn 函数可以在 EntityColumnCollection 中找到，则为 true；否则为 false。</returns>
        public virtual Boolean Contains(EntityColumn entityColumn)
        {
            return base.Contains(entityColumn);
        }

        /// <summary>
        /// 搜索以所需的 entityColumn 开始并在 EntityColumnCollection 末尾结束的元素范围，然后返回该集合中第一个匹配项的从零开始的索引。
        /// </summary>
        /// <param name="entityColumn">要在集合中定位的 EntityColumn 对象。该值可以是空引用。</param>
        /// <returns>
        /// 如果在集合中找到 entityColumn，则为 EntityColumnCollection 中从零开始的 entityColumn 首次出现的索引；否则为 -1。
        /// </returns>
        public virtual Int32 IndexOf(EntityColumn entityColumn)
        {
            return base.IndexOf(entityColumn);
        }

        /// <summary>
        /// 搜索集合中属性名为 propertyName 的数据列，然后返回第一个匹配项的从零开始的索引。
        /// </summary>
        /// <param name="propertyName">数据属性的名称。</param>
        /// <returns>如果在集合中找到 propertyName 所指定属性的数据列，则为该数据列在 ColumnCollection 中首次出现的索引；否则为 -1。</returns>
        public override Int32 IndexOf(String propertyName)
        {
            Int32 result = -1;
            for (Int32 index = 0; index < Count; index++)
            {
                // Matching uses ordinal, case-sensitive Equals on PropertyName; a column whose
                // PropertyName is null throws NullReferenceException.
                if (this[index].PropertyName.Equals(propertyName))
                {
                    result = index;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 搜索以所需的 entityColumn 开始并在 EntityColumnCollection 末尾结束的元素范围，然后返回该集合中第一个匹配项的从零开始的索引。
        /// </summary>
        /// <param name="name">数据列的表示名。</param>
        /// <param name="isPropertyName">指示参数 name 的数据名是否是属性名，为 TRUE 则意味着参数 name 是一个属性名，否则是列名。</param>
        /// <returns>如果在集合中找到，则为 EntityColumnCollection 中从零开始的 entityColumn 首次出现的索引；否则为 -1。</returns>
        public virtual Int32 IndexOf(String name, Boolean isPropertyName)
        {
            Int32 result = -1;
            for (Int32 index = 0; index < Count; index++)
            {
                EntityColumn column = this[index];
                // A true flag compares Name, which is not the PropertyName used by
                // IndexOf(String).
                String columnName = (isPropertyName) ? column.Name : column.ColumnName;
                // The comparison is ordinal and case-sensitive, and only the first match is
                // returned.
                if (columnName.Equals(name))
                {
                    result = index;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 将指定的 Object 插入到 EntityColumnCollection 中的指定位置。
        /// </summary>
        /// <param name="index">从零开始的 EntityColumnCollection 索引，应在该位置插入 Object。</param>
        /// <param name="entityColumn">要插入的 Object。该值不能为空。</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 超出范围。必须为非负数并小于集合中的元素数。index = {0} Count = {1}</exception>
        public virtual void Insert(Int32 index, EntityColumn entityColumn)
        {
            base.Insert(index, entityColumn);
        }

        /// <summary>
        /// 从 EntityColumnCollection 中移除第一个特定对象（如果存在）。
        /// </summary>
        /// <param name="entityColumn">要从 EntityColumnCollection 中移除的 EntityColumn 对象。该值可以是空引用。</param>
        /// <exception cref="T:System.NotSupportedException">集合为只读。-或- 集合大小固定。</exception>
        public virtual void Remove(EntityColumn entityColumn)
        {
            base.Remove(entityColumn);
        }

        /// <summary>
        /// 从实体列集合的指定属性移除第一个出现的元素（如果存在）。
        /// </summary>
        /// <param name="propertyName">属性名。</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// propertyName 小于零。 
        ///-或- 
        /// propertyName 大于或等于集合的 Count 属性。
        /// </exception>
        /// <exception cref="T:System.NotSupportedException">
        /// 集合为只读。 
        ///-或- 
        /// 集合的大小固定。
        /// </exception>
        public override void RemoveAt(String propertyName)
        {
            base.RemoveAt(propertyName);
        }


        /// <summary>
        /// 获取或设置实体列集合中指定索引处的 Object 元素。
        /// </summary>
        /// <param name="index">索引处是通过 SOLVOTRA.ORM.Engine.Common.EntityColumnCollection 指定的从零开始的元素数组。</param>
        /// <returns>对象类型。</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 小于零。-或- index 等于或大于 Count。</exception>
        public new EntityColumn this[Int32 index]
        {
            get
            {
                // The cast throws if the base holds some other type, but CheckObjectClass keeps
                // that from happening.
                return (EntityColumn)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// 获取或用指定属性名称，设置索引中包含指定数据属性的数据列 object。该属性通常用于从 EntityColumnCollection 中检索操作。
        /// </summary>
        /// <param name="propertyName">表示数据属性名。</param>
        /// <returns>当访问此属性时，该属性获取 propertyName 指定的属性的数据列
        ///（如果属性可以标识数据列，如果不存在则为空引用）。</returns>
        public new EntityColumn this[String propertyName]
        {
            // A missing name gives index -1, which the integer indexer rejects with an exception
            // rather than returning null.
            get { return this[IndexOf(propertyName)]; }
            set { this[IndexOf(propertyName)] = value; }
        }

        /// <summary>
        /// 获取或用指定的属性名称，设置索引中包含指定数据属性的数据列 object。该属性通常用于从 EntityColumnCollection 中检索操作。
        /// </summary>
        /// <param name="name">数据列的表示名。</param>
        /// <param name="isPropertyName">指示参数 name 的数据名是否是属性名，为 TRUE 则意味着参数 name 是一个属性名，否则是列名。</param>
        /// <returns> 当访问此属性时，该属性获取 name 指定的属性的数据列（如果在集合中找到，则为索引；否则为空引用）。</returns>
        public virtual EntityColumn this[String name, Boolean isPropertyName]
        {
            // As with the single-name indexer, a name that is not found gives -1 and makes the
            // integer indexer throw.
            get { return this[IndexOf(name, isPropertyName)]; }
            set { this[IndexOf(name, isPropertyName)] = value; }
        }


        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityColumn 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的 EntityColumn 数组。</returns>
        public EntityColumn[] ToArray()
        {
            // Returns a new array each time, so changes to the array do not affect the collection.
            return this.Cast<EntityColumn>().ToArray();
        }

        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityColumn 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的泛型 List&lt;EntityColumn&gt;。</returns>
        public List<EntityColumn> ToList()
        {
            return this.ToArray().ToList();
        }


        /// <summary>
        /// 检测对象类型是否符合要求的类型。
        /// </summary>
        /// <param name="value">要检测对象类型的对象。</param>
        /// <returns>如果传入的对象符合类型检测要求则返回 TRUE，否则返回 FALSE。</returns>
        protected override bool CheckObjectClass(object value)
        {
            // A wrong type throws InvalidCastException, so this method never returns false.
            if (!(value is EntityColumn)) { throw new InvalidCastException("传入的参数 value 不是类型 EntityColumn 的实例。"); }
            return value is EntityColumn;
        }
        #endregion
    }
}
