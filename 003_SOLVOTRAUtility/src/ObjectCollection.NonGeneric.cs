using System;
using System.Collections;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 表示面向对象的集合的基类。
    /// </summary>
    public abstract class ObjectCollection : ArrayList
    {
        /// <summary>
        /// 用于检查传入的对象值的类型是否合法的函数。
        /// </summary>
        /// <param name="value">要检查类型的对象实例</param>
        /// <returns>表示检查类型是否合法的值，正确为 true，错误为 false</returns>
        protected abstract bool CheckObjectClass(object value);

        protected ObjectCollection()
        {
        }

        /// <summary>
        /// 将对象添加到对象集合的末尾。
        /// </summary>
        /// <param name="value">要添加到集合的末尾的对象。</param>
        /// <returns> value 的集合索引。</returns>
        public override int Add(object value)
        {
            // The result of CheckObjectClass is not used, so an override must throw to reject a
            // value. Returning false alone still lets the value be added.
            this.CheckObjectClass(value);
            return base.Add(value);
        }

        /// <summary>
        /// 将某个集合的元素添加到集合的末尾。
        /// </summary>
        /// <param name="c">该集合的元素应添加到此集合末尾的对象集合。集合本身不能为 null，但它可以包含为 null 的元素。</param>
        public override void AddRange(ICollection c)
        {
            // All elements are checked before base.AddRange, so one rejected element leaves the
            // list unchanged. A null collection throws in the foreach.
            foreach (var value in c)
            {
                this.CheckObjectClass(value);
            }
            base.AddRange(c);
        }

        /// <summary>
        /// 确定某元素是否在访问<see cref="ObjectCollection"/>中。
        /// </summary>
        /// <param name="value">要在<see cref="ObjectCollection"/>中查找的 <see cref="object"/>。 </param>
        /// <returns> <see cref="Boolean"/>，在访问的<see cref="ObjectCollection"/>中值为 <b>true</b> 时； 否则为 <b>false</b>。 </returns>
        public override bool Contains(object value)
        {
            // Contains and Remove also run the check, so an override that throws makes a lookup
            // with the wrong type throw instead of returning false.
            this.CheckObjectClass(value);
            return base.Contains(value);
        }

        /// <summary>
        /// 指定的集合索引处将元素插入<see cref="ObjectCollection"/>。
        /// </summary>
        /// <param name="index">索引，应在此处插入 <see cref="object"/>。 </param>
        /// <param name="value">要插入的 <b>Object</b>。 </param>
        public override void Insert(int index, object value)
        {
            this.CheckObjectClass(value);
            base.Insert(index, value);
        }

        /// <summary>
        /// 指定的索引处将集合中的元素插入<see cref="ObjectCollection"/>。
        /// </summary>
        /// <param name="index">索引，应在此处插入新元素。 </param>
        /// <param name="c">要插入的 <b>Object</b> 的集合。</param>
        public override void InsertRange(int index, ICollection c)
        {
            foreach (var value in c)
            {
                this.CheckObjectClass(value);
            }
            base.InsertRange(index, c);
        }

        /// <summary>
        /// 某个对象从访问的<see cref="ObjectCollection"/>移除<see cref="Object"/>的第一个匹配项。
        /// </summary>
        /// <param name="value">要从<see cref="ObjectCollection"/>中移除的 <see cref="object"/>。 </param>
        public override void Remove(object value)
        {
            this.CheckObjectClass(value);
            base.Remove(value);
        }

        /// <summary>
        /// 复制一定范围的某个集合中的元素覆盖范围相同的访问<see cref="ObjectCollection"/>元素。
        /// </summary>
        /// <param name="index">当前集合已复制的位置从零开始的索引。</param>
        /// <param name="c">该<see cref="ICollection"/>复制到当前集合。</param>
        public override void SetRange(int index, ICollection c)
        {
            // Overwrites c.Count elements starting at index. The base throws if that range runs
            // past Count.
            foreach (var value in c)
            {
                this.CheckObjectClass(value);
            }
            base.SetRange(index, c);
        }

        /// <summary>
        /// 检查传入的值是否为 NULL，为 NULL 时抛出异常。
        /// </summary>
        /// <param name="value">需要检查的值</param>
        /// <returns>值不为 NULL 时返回 false</returns>
        protected virtual bool CheckObjectNullable(object value)
        {
            // Throws for null and otherwise returns false. A derived CheckObjectClass can call it
            // to reject nulls.
            if (value == null)
            {
                throw new ArgumentNullException("传入的参数 value 为 NULL。");
            }
            return false;
        }
    }
}
