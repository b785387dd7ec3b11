/*
 * Attribute that puts a table name, table type and schema on a class through ITable. Each property
 * is a plain get/set over its own field with no checks, so unset values stay null or the TableType
 * default. AllowMultiple is true, so a class may carry several of these, and Inherited is true, so
 * subclasses carry them as well.
 */
using System;
using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM.Annotations
{
    /// <summary>
    /// 指定系统表的名称。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class TableAttribute : Attribute, ITable
    {
        private string tableName;
        private TableType tableType;
        private string schema;

        /// <summary>
        /// 获取或设置表的名称。
        /// </summary>
        public virtual string TableName
        {
            get { return this.tableName; }
            set { this.tableName = value; }
        }

        /// <summary>
        /// 获取表的类型。
        /// </summary>
        public virtual TableType TableType
        {
            get { return this.tableType; }
            set { this.tableType = value; }
        }

        /// <summary>
        /// 获取对象所属的架构（Schema）。
        /// </summary>
        public virtual string Schema
        {
            get { return this.schema; }
            set { this.schema = value; }
        }
    }
}
