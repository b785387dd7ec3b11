using System.Collections.Generic;
using System.Linq;

namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 表示 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/> 类型的集合
    /// </summary>
    public class DbColumnCollection : ColumnCollection
    {
        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        internal DbColumnCollection()
        {
        }
        #endregion Construction

        #region Override Functions

        /// <summary>
        /// 将 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/> 类型的实例添加到 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中
        /// </summary>
        /// <param name="column">
        /// 要添加到 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 的 <see cref="System.Object"/>
        /// </param>
        /// <returns>
        /// <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中插入 <paramref name="column"/> 的位置。
        /// </returns>
        public virtual int Add(DbColumn column)
        {
            // DbColumn is passed on to the Column overload, whose check this class overrides to
            // require DbColumn.
            return base.Add(column);
        }

        /// <summary>
        /// 确定 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中是否包含特定元素。
        /// </summary>
        /// <param name="column">
        /// 要在 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中查找的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。
        /// </param>
        /// <returns>
        /// 如果在 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中找到 <paramref name="column"/>，则为 true；否则为 false。
        ///   </returns>
        public virtual bool Contains(DbColumn column)
        {
            return base.Contains(column);
        }

        /// <summary>
        /// 确定一个对象在 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中的元素列表中的位置
        /// </summary>
        /// <param name="column">
        /// 要在 <see cref="SOLVOTRA.ORM.DbAccess.DbColumnCollection"/> 中查找的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。
        /// </param>
        /// <returns>
        /// <paramref name="column"/> 在集合中的位置，如果该位置在集合中不存在实体列，则返回 -1。
        /// </returns>
        public virtual int IndexOf(DbColumn column)
        {
            return base.IndexOf(column);
        }

        /// <summary>
        /// 在 Object 集合中指定索引处插入元素。
        /// </summary>
        /// <param name="index">该索引从零开始的位置在该位置应插入 <paramref name="column"/>。</param>
        /// <param name="column">要插入的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。</param>
        public virtual void Insert(int index, DbColumn column)
        {
            base.Insert(index, column);
        }

        /// <summary>
        /// 从 <see cref="SOLVOTRA.Utility.ObjectCollection"/> 中移除特定对象的第一个匹配项。
        /// </summary>
        /// <param name="column">要从 <see cref="SOLVOTRA.Utility.ObjectCollection"/> 移除的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。</param>
        public virtual void Remove(DbColumn column)
        {
            base.Remove(column);
        }
        #endregion Override Functions

        #region support type interface method

        /// <summary>
        /// 获取或设置指定索引处的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。 
        /// </summary>
        /// <param name="index">从零开始的索引，用于获取或设置要操作的项目。</param>
        public new DbColumn this[int index]
        {
            get { return (DbColumn)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// 获取或设置实体列 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/>。
        /// </summary>
        /// <param name="columnName">要操作的实体列对应的属性名称。</param>
        public new DbColumn this[string columnName]
        {
            // Reuses the inherited name search; an unknown name passes -1 to the typed int
            // indexer.
            get { return this[this.IndexOf(columnName)]; }
            set { this[this.IndexOf(columnName)] = value; }
        }

        /// <summary>
        /// 将当前的实体列集合转换成强类型的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/> 数组
        /// </summary>
        /// <returns>返回当前强类型的 <see cref="SOLVOTRA.ORM.DbAccess.DbColumn"/> 数组</returns>
        public new DbColumn[] ToArray()
        {
            // Cast fails if any element is a plain Column rather than a DbColumn.
            return this.Cast<DbColumn>().ToArray();
        }

        /// <summary>
        /// 将当前的实体列集合转换成强类型的 泛型列表
        /// </summary>
        /// <returns>返回当前强类型的泛型列表</returns>
        public new List<DbColumn> ToList()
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
            // Narrows the base check: a Column that is not a DbColumn is rejected.
            if ((value is DbColumn) == false)
            {
                throw new System.InvalidCastException("传入的参数 value 不是类型 DbColumn 的实例。");
            }
            return value is DbColumn;
        }
        #endregion implement interface
    }
}
