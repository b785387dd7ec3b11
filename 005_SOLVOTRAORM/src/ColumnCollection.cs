using System.Collections.Generic;
using System.Linq;
using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM
{
    /// <summary>
    /// 表示 <see cref="SOLVOTRA.ORM.Column"/> 类型的集合
    /// </summary>
    public class ColumnCollection : ObjectCollection, IColumnCollection
    {
        #region Construction

        /// <summary>
        /// Default Construction
        /// </summary>
        internal ColumnCollection()
        {
        }
        #endregion Construction

        #region Override Functions

        /// <summary>
        /// 将 <see cref="SOLVOTRA.ORM.Column"/> 类型的实例添加到 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中
        /// </summary>
        /// <param name="column">
        /// 要添加到 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 的 <see cref="System.Object"/>
        /// </param>
        /// <returns>
        /// <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中插入 <paramref name="column"/> 的位置。
        /// </returns>
        public virtual int Add(Column column)
        {
            // Typed overloads route to the base collection, which calls CheckObjectClass to reject
            // non-Column values.
            return base.Add(column);
        }

        /// <summary>
        /// 确定 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中是否包含特定元素。
        /// </summary>
        /// <param name="column">
        /// 要在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中查找的 <see cref="SOLVOTRA.ORM.Column"/>。
        /// </param>
        /// <returns>
        /// 如果在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中找到 <paramref name="column"/>，则为 true；否则为 false。
        ///   </returns>
        public virtual bool Contains(Column column)
        {
            return base.Contains(column);
        }

        /// <summary>
        /// 确定 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中是否包含特定元素。
        /// </summary>
        /// <param name="columnName">
        /// 要在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中查找的背体列属性名称。
        /// </param>
        /// <returns>
        /// 如果在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中找到 <paramref name="columnName"/>，则为 true；否则为 false。
        /// </returns>
        public virtual bool Contains(string columnName)
        {
            // Name lookup compares ColumnName ordinally and case-sensitively, and the first match
            // wins when names repeat.
            return this.IndexOf(columnName) > -1;
        }

        /// <summary>
        /// 确定一个对象在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中的元素列表中的位置
        /// </summary>
        /// <param name="column">
        /// 要在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中查找的 <see cref="SOLVOTRA.ORM.Column"/>。
        /// </param>
        /// <returns>
        /// <paramref name="column"/> 在集合中的位置，如果该位置在集合中不存在实体列，则返回 -1。
        /// </returns>
        public virtual int IndexOf(Column column)
        {
            return base.IndexOf(column);
        }

        /// <summary>
        /// 确定一个对象在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中的元素列表中的位置
        /// </summary>
        /// <param name="columnName">
        /// 要在 <see cref="SOLVOTRA.ORM.ColumnCollection"/> 中查找的背体列属性名称。
        /// </param>
        /// <returns>
        /// <paramref name="columnName"/> 在集合中的位置，如果该位置在集合中不存在实体列，则返回 -1。
        /// </returns>
        public virtual int IndexOf(string columnName)
        {
            int returnValue = -1;
            for (int index = 0; index < this.Count; index++)
            {
                // A column with a null ColumnName throws here and stops the whole search.
                if (this[index].ColumnName.Equals(columnName))
                {
                    returnValue = index;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 在 Object 集合中指定索引处插入元素。
        /// </summary>
        /// <param name="index">该索引从零开始的位置在该位置应插入 <paramref name="column"/>。</param>
        /// <param name="column">要插入的 <see cref="SOLVOTRA.ORM.Column"/>。</param>
        public virtual void Insert(int index, Column column)
        {
            base.Insert(index, column);
        }

        /// <summary>
        /// 从 <see cref="SOLVOTRA.Utility.ObjectCollection"/> 中移除特定对象的第一个匹配项。
        /// </summary>
        /// <param name="column">要从 <see cref="SOLVOTRA.Utility.ObjectCollection"/> 移除的 <see cref="SOLVOTRA.ORM.Column"/>。</param>
        public virtual void Remove(Column column)
        {
            base.Remove(column);
        }

        /// <summary>
        /// 在指定的索引处移除元素。
        /// </summary>
        /// <param name="columnName">要移除的实体列对应的属性名称。</param>
        public virtual void RemoveAt(string columnName)
        {
            // An unknown name gives index -1, and what RemoveAt does with that depends on the base
            // collection.
            this.RemoveAt(this.IndexOf(columnName));
        }
        #endregion Override Functions

        #region support type interface method

        /// <summary>
        /// 获取或设置指定索引处的 <see cref="SOLVOTRA.ORM.Column"/>。 
        /// </summary>
        /// <param name="index">从零开始的索引，用于获取或设置要操作的项目。</param>
        public new Column this[int index]
        {
            get { return (Column)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// 获取或设置实体列 <see cref="SOLVOTRA.ORM.Column"/>。
        /// </summary>
        /// <param name="columnName">要操作的实体列对应的属性名称。</param>
        public virtual Column this[string columnName]
        {
            // An unknown name passes -1 to the int indexer, so the get does not return null for a
            // missing column.
            get { return this[this.IndexOf(columnName)]; }
            set { this[this.IndexOf(columnName)] = value; }
        }

        /// <summary>
        /// 将当前的实体列集合转换成强类型的 <see cref="SOLVOTRA.ORM.Column"/> 数组
        /// </summary>
        /// <returns>返回当前强类型的 <see cref="SOLVOTRA.ORM.Column"/> 数组</returns>
        public Column[] ToArray()
        {
            // Cast throws InvalidCastException for any element that is not a Column, although
            // CheckObjectClass should keep such elements out.
            return this.Cast<Column>().ToArray();
        }

        /// <summary>
        /// 将当前的实体列集合转换成强类型的 泛型列表
        /// </summary>
        /// <returns>返回当前强类型的泛型列表</returns>
        public virtual List<Column> ToList()
        {
            return this.ToArray().ToList();
        }
        #endregion support type interface method

        #region implement interface

        /// <summary>
        /// 检测对象类型是否满足指定条件
        /// </summary>
        /// <param name="value">对象</param>
        /// <returns>如果当前类型与强类型相同，则返回 true，否则抛出异常</returns>
        protected override bool CheckObjectClass(object value)
        {
            // Throws rather than returning false, so a wrong type is always reported as an
            // exception.
            if ((value is Column) == false)
            {
                throw new System.InvalidCastException("传入的参数 value 不是类型 Column 的实例。");
            }
            return value is Column;
        }
        #endregion implement interface
    }
}
