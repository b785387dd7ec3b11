using System;
using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.ORM.Engine
{
    /// <summary>
    /// 实体键集合。
    /// </summary>
    public class EntityKeyCollection
        : EntityFieldCollection
    {
        #region Constructors 构造函数
        //-----------------------------------------------------------
        //以下是构造函数和构造分部函数的定义。

        /// <summary>
        /// 初始化 EntityKeyCollection 类型的新实例。
        /// </summary>
        internal EntityKeyCollection()
        { }
        #endregion

        #region Mehtods 方法
        //-----------------------------------------------------------
        //以下是方法的定义。

        /// <summary>
        /// 将对象添加到集合的结尾处。
        /// </summary>
        /// <param name="entityKey">要添加到集合末尾处的对象，该值不能为 NULL。</param>
        /// <returns>传入的对象在集合中的位置。</returns>
        public virtual Int32 Add(EntityKey entityKey)
        {
            // Narrows the element type to EntityKey; the check is done by CheckObjectClass below.
            return base.Add(entityKey);
        }

        /// <summary>
        /// 确定某元素是否在集合中。 
        /// </summary>
        /// <param name="entityKey">要在集合中检测的对象。</param>
        /// <returns>如果 entityKey 函数可以在 EntityKeyCollection 中找到，则为 true；否则为 false。</returns>
        public virtual Boolean Contains(EntityKey entityKey)
        {
            return base.Contains(entityKey);
        }

        /// <summary>
        /// 搜索以所需的 entityKey 开始并在 EntityKeyCollection 末尾结束的元素范围，然后返回该集合中第一个匹配项的从零开始的索引。
        /// </summary>
        /// <param name="entityKey">要在集合中定位的 EntityKey 对象。该值可以是空引用。</param>
        /// <returns>
        /// 如果在集合中找到 entityKey，则为 EntityKeyCollection 中从零开始的 entityKey 首次出现的索引；否则为 -1。
        /// </returns>
        public virtual Int32 IndexOf(EntityKey entityKey)
        {
            return base.IndexOf(entityKey);
        }

        /// <summary>
        /// 将指定的 entityKey 插入到 EntityKeyCollection 中的指定位置。
        /// </summary>
        /// <param name="index">索引处是通过 SOLVOTRA.ORM.Engine.EntityKeyCollection 指定的从零开始的元素数组。</param>
        /// <param name="entityKey">要插入的 Object。该值不能为空。</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 超出范围。必须为非负数并小于集合中的元素数。index = {0} Count = {1}</exception>
        public virtual void Insert(Int32 index, EntityKey entityKey)
        {
            base.Insert(index, entityKey);
        }

        /// <summary>
        /// 从 EntityKeyCollection 中移除第一个特定对象（如果存在）。
        /// </summary>
        /// <param name="entityKey">要从 EntityKeyCollection 中移除的 EntityKey 对象。该值可以是空引用。</param>
        /// <exception cref="T:System.NotSupportedException">集合为只读。-或- 集合大小固定。</exception>
        public virtual void Remove(EntityKey entityKey)
        {
            base.Remove(entityKey);
        }

        /// <summary>
        /// 获取或设置实体键集合中指定索引处的 Object 元素。
        /// </summary>
        /// <param name="index">索引处是通过 SOLVOTRA.ORM.Engine.EntityKeyCollection 指定的从零开始的元素数组。</param>
        /// <returns>对象类型。</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">index 小于零。-或- index 等于或大于 Count。</exception>
        public new EntityKey this[Int32 index]
        {
            get
            {
                // Safe cast because this collection only stores EntityKey instances.
                return (EntityKey)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// 获取或用指定属性名称，设置索引中包含指定数据属性的数据列 object。该属性通常用于从 EntityColumnCollection 中检索操作。
        /// </summary>
        /// <param name="name">表示数据属性名。</param>
        /// <returns>当访问此属性时，该属性获取 name 指定的属性的数据列
        ///（如果属性可以标识数据列，如果不存在则为空引用）。</returns>
        public new EntityKey this[String name]
        {
            // Looks up by property name; a name that is not found gives -1 and the integer indexer
            // throws.
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = value; }
        }

        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityKey 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的 EntityColumn 数组。</returns>
        public new EntityKey[] ToArray()
        {
            // Returns a new array each time; it hides the EntityField version only when called
            // through this type.
            return this.Cast<EntityKey>().ToArray();
        }

        /// <summary>
        /// 将实体列集合中的数据列列表复制到兼容的新的 EntityKey 数组中。
        /// </summary>
        /// <returns>一个包含实体列集合中的数据列的泛型 List&lt;EntityKey&gt;。</returns>
        public new List<EntityKey> ToList()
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
            // Stricter than the parent collection, so an EntityField that is not an EntityKey is
            // refused with InvalidCastException.
            if (!(value is EntityKey)) { throw new InvalidCastException("传入的参数 value 不是类型 EntityKey 的实例。"); }
            return value is EntityKey;
        }
        #endregion
    }
}
