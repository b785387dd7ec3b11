using SOLVOTRA.ORM.DbAccess.SqlClient;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;

namespace SOLVOTRA.ORM.Engine.Common.SqlClient
{
    /// <summary>
    /// SQL Server 实体类访问器，该类是实体类访问器接口的实现类。
    /// </summary>
    /// <typeparam name="T">实体类类型，T 继承自类型 EntityObject。</typeparam>
    public class SqlEntitiesAccessor<T> : EntitiesAccessor<T>
        where T : EntityObject, new()
    {
        /// <summary>
        /// Both fields are filled lazily or through the overridden Database setter. The base
        /// class's own database field stays unused for this type.
        /// </summary>
        private SqlTableAccessor sqlTableAccessor;
        private SqlDatabase sqlDatabase;

        #region Construct Methods

        /// <summary>
        /// 创建 SqlEntitiesAccessor 类的新实例。
        /// </summary>
        /// <param name="sqlDatabase">SQL Server 数据库操作对象。</param>
        public SqlEntitiesAccessor(SqlDatabase sqlDatabase) : base(sqlDatabase)
        {
            // do nothing
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取当前实体类的数据库操作对象。
        /// </summary>
        public override IDatabase Database
        {
            // Database and SqlDatabase share one backing field, so both always return the same
            // object.
            get { return this.SqlDatabase; }

            // The base constructor reaches this setter through the virtual Database property. A
            // database that is not a SqlDatabase throws InvalidCastException during construction.
            protected set { this.SqlDatabase = (SqlDatabase)value; }
        }

        /// <summary>
        /// 获取当前实体类的 SQL Server 数据库操作对象。
        /// </summary>
        public virtual SqlDatabase SqlDatabase
        {
            get { return sqlDatabase; }
            protected set { sqlDatabase = value; }
        }

        /// <summary>
        /// 获取当前实体类的访问器。
        /// </summary>
        public override DbAccess.ITableAccessor TableAccessor
        {
            // The base class's data methods all reach SQL Server through this property.
            get { return SqlTableAccessor; }
        }

        /// <summary>
        /// 获取当前实体类的 SQL Server 访问器。
        /// </summary>
        public virtual SqlTableAccessor SqlTableAccessor
        {
            get
            {
                // The accessor is built once, on first use, from the current SqlDatabase and the
                // mapped table. Changing SqlDatabase later does not affect an accessor that has
                // already been built.
                if (sqlTableAccessor == null)
                {
                    sqlTableAccessor = new SqlTableAccessor(this.SqlDatabase, this.EntityTable.CastDbTable());
                }

                return sqlTableAccessor;
            }
        }

        #endregion
    }
}
