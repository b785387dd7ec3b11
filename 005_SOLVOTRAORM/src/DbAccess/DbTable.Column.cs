namespace SOLVOTRA.ORM.DbAccess
{
    /// <summary>
    /// 数据表列
    /// </summary>
    public class DbColumn
        : Column
    {
        #region Constructors 构造函数
        //-----------------------------------------------------------
        //以下是构造函数和构造分部函数的定义。

        /// <summary>
        /// 初始化 DbColumn 类型的新实例。
        /// </summary>
        /// <param name="table">当前 DbColumn 实例所属的数据表。</param>
        internal DbColumn(DbTable table)
        {
            // The owning table is fixed here and only code in this assembly can reassign it later,
            // so a column created through this constructor always knows its table.
            this.Table = table;
        }

        /// <summary>
        /// 使用指定的 IColumn 接口实例来初始化 DbColumn 类型的新实例。
        /// </summary>
        /// <param name="table">当前 DbColumn 实例所属的数据表。</param>
        /// <param name="column">提供数据列信息的 SOLVOTRA.ORM.Engine.Common.Column 类型实例。</param>
        internal DbColumn(DbTable table, IColumn column)
            : base(column)
        {
            // The base constructor copies the column description from the IColumn first, and the
            // owning table is attached afterwards.
            this.Table = table;
        }
        #endregion

        #region Properties 属性
        //-----------------------------------------------------------
        //以下是公共属性和属性分部方法的定义。

        /// <summary>
        /// 获取当前数据列所对应的数据表。
        /// </summary>
        public virtual DbTable Table
        {
            // The table link is read-only outside this assembly; the setter is internal so only
            // the library can move a column between tables.
            get { return _table; }
            internal set { _table = value; }
        }
        private DbTable _table;
        #endregion
    }
}
