using System;
using System.Collections.Generic;
using System.Linq;

using SOLVOTRA.ORM.DbAccess;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 实体字段集合。
    /// </summary>
    public class EntityFieldCollection
        : EntityColumnCollection
    {

        #region Constructors 构造函数
        //-----------------------------------------------------------
        //以下是构造函数和构造分部函数的定义。
        /// <summary>
        /// 初始化 EntityColumnCollection 类型的新实例。
        /// </summary>
        internal EntityFieldCollection()
        { }
        #endregion


        #region Mehtods 方法
        //-----------------------------------------------------------
        //以下是方法的定义。

        /// <summary>
        /// 将对象添加到集合的结尾处。
        /// </summary>
        /// <param name="entityField">要添加到集合末尾处的对象，该值不能为 NULL。</param>
        /// <returns>传入的对象在集合中的位置。</returns>
        public virtual Int32 Add(EntityField entityField)
        {
            // The typed overloads narrow the element type to EntityField; the checks still run in
            // the base through CheckObjectClass.
            return base.Add(entityField);
        }

        /// <summary>
        /// 确定某元素是否在集合中。 
        /// </summary>
        /// <param name="entityField">要在集合中检测的对象。</param>
        /// <returns>如果 entityField 函数可以在 EntityColumnCollection 中找到，则为 true；否则为 false。</returns>
        public virtual Boolean Contains(EntityField entityField)
        {
            return base.Contains(entityField);
        }

        /// <summary>
        /// 搜索以所需的 entityField 开始并在 EntityColumnCollection 末尾结束的元素范围，然后返回该集合中第一个匹配项的从零开始的索引。
        /// </summary>
        /// <param name="entityField">要在集合中定位的 EntityField 对象。该值可以是空引用。</param>
        /// <returns>
        /// 如果在集合中找到 entityField，则为 EntityColumnCollection 中从零开始的 entityField 首次出现的索引；否则为 -1。
        /// </returns>
        public virtual Int32 IndexOf(EntityField entityField)
        {
            return base.IndexOf(entityField);
        }

        /// <summary>
        /// 将指定的 entityField 插入到 EntityColumnCollection 中的指定位置。
        /// </summary>
        /// <param name="index">索引处是通过 EntityFieldCollection 指定的从零开始的元素数组。</param>
        /// <param name="entityField">要插入的 EntityFieldColumn。该值不能为空。</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 超出范围。必须为非负数并小于集合中的元素数。index = {0} Count = {1}</exception>
        public virtual void Insert(Int32 index, EntityField entityField)
        {
            base.Insert(index, entityField);
        }

        /// <summary>
        /// 从 EntityColumnCollection 中移除第一个特定对象（如果存在）。
        /// </summary>
        /// <param name="entityField">要从 EntityColumnCollection 中移除的 EntityField 对象。该值可以是空引用。</param>
        /// <exception cref="T:System.NotSupportedException">集合为只读。-或- 集合大小固定。</exception>
        public virtual void Remove(EntityField entityField)
        {
            base.Remove(entityField);
        }


        /// <summary>
        /// 获取或设置实体列集合中指定索引处的 EntityField 元素。
        /// </summary>
        /// <param name="index">索引处是通过 SOLVOTRA.ORM.Engine.Common.EntityColumnCollection 指定的从零开始的元素数组。</param>
        /// <returns>字段对象类型。</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 小于零。-或- index 等于或大于 Count。</exception>
        public new EntityField this[Int32 index]
        {
            get
            {
                // Safe to cast because CheckObjectClass below only lets EntityField instances in.
                return (EntityField)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// 获取或用指定属性名称，设置集合中包含指定数据属性的 EntityField 对象。
        /// </summary>
        /// <param name="propertyName">数据属性的名称。</param>
        /// <returns>propertyName 所指定属性的 EntityField 对象。</returns>
        public new EntityField this[String propertyName]
        {
            // Finds by PropertyName through the inherited IndexOf; a missing name gives -1 and the
            // integer indexer throws.
            get { return this[IndexOf(propertyName)]; }
            set { this[IndexOf(propertyName)] = value; }
        }

        /// <summary>
        /// 获取或用指定的属性名称，设置索引中包含指定数据属性的数据列 object。该属性通常用于从 EntityColumnCollection 中检索操作。
        /// </summary>
        /// <param name="name">数据列的表示名。</param>
        /// <param name="isPropertyName">指示参数 name 的数据名是否是属性名，为 TRUE 则意味着参数 name 是一个属性名，否则是列名。</param>
        /// <returns> 当访问此属性时，该属性获取 name 指定的属性的数据列（如果在集合中找到，则为索引；否则为空引用）。</returns>
        public new EntityField this[String name, Boolean isPropertyName]
        {
            // Hides the base two-argument indexer so that it returns EntityField; the lookup rules
            // are the same as in the base.
            get { return this[IndexOf(name, isPropertyName)]; }
            set { this[IndexOf(name, isPropertyName)] = value; }
        }

        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityField 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的 EntityField 数组。</returns>
        public new EntityField[] ToArray()
        {
            // Hides the base ToArray; called through an EntityColumnCollection reference, the base
            // version still runs and returns EntityColumn[].
            return this.Cast<EntityField>().ToArray();
        }

        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityField 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的泛型 List&lt;EntityField&gt;。</returns>
        public new List<EntityField> ToList()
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
            // This override replaces the base check, so only EntityField instances, including
            // subclasses such as EntityKey, are accepted.
            if (!(value is EntityField)) { throw new InvalidCastException("传入的参数 value 不是类型 EntityField 的实例。"); }
            return value is EntityField;
        }
        #endregion
    }
}
