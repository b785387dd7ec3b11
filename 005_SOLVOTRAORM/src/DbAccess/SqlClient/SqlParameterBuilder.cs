using System.Data.SqlClient;
using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// Microsoft SQL SERVER 数据库中参数（SqlParameter）生成类。
    /// </summary>
    public class SqlParameterBuilder : DbParameterBuilder
    {
        /// <summary>
        /// 初始化一个 SOLVOTRA.ORM.DbAccess.SqlClient.SqlParameterBuilder 类的新实例。
        /// </summary>
        /// <param name="sqlDatabase">一个数据库，请使用 SOLVOTRA.Utility.DataAccess 命名空间下的数据库基类引用对象。</param>
        public SqlParameterBuilder(SqlDatabase sqlDatabase)
            : base(sqlDatabase)
        {
        }

        /// <summary>
        /// 获取 SOLVOTRA.Utility.DataAccess 命名空间下的 Database 属性。
        /// </summary>
        public override IDatabase Database
        {
            // Database and SqlDatabase are backed by the same value, so reading either returns the
            // same object.
            get
            {
                return this.SqlDatabase;
            }
            protected set
            {
                // The base constructor assigns through this setter, so the cast runs during
                // construction; the constructor only accepts a SqlDatabase, so it holds there.
                this.SqlDatabase = (SqlDatabase)value;
            }
        }

        /// <summary>
        /// 获取或者设置一个 SOLVOTRA.Utility.DataAccess.SqlClient.SqlDatabase 对象属性。
        /// </summary>
        public virtual SqlDatabase SqlDatabase { get; protected set; }
    }
}
