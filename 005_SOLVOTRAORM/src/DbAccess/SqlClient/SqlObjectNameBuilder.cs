/*
 * Wraps SQL Server object names in square brackets. BuildObjectName, which the base table- and
 * column-name builders route through, returns an already well-formed bracketed name as is.
 * Otherwise it strips one stray outer bracket from each end, doubles every inner ']' and wraps the
 * result. The database is held as a SqlDatabase by overriding Database.
 */
using SOLVOTRA.ORM.DbAccess.Common;
using SOLVOTRA.Utility.DataAccess;
using SOLVOTRA.Utility.DataAccess.SqlClient;

namespace SOLVOTRA.ORM.DbAccess.SqlClient
{
    /// <summary>
    /// 表示 SQL Server 数据库对象名称（如表名、列名、参数名等）构建器类。
    /// </summary>
    public class SqlObjectNameBuilder : DbObjectNameBuilder
    {
        /// <summary>
        /// Backing store for both Database and SqlDatabase. The base constructor's assignment lands
        /// here through the overridden setter.
        /// </summary>
        private SqlDatabase database;

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public override IDatabase Database
        {
            get
            {
                return this.SqlDatabase;
            }
            protected set
            {
                this.SqlDatabase = (SqlDatabase)value;
            }
        }

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public virtual SqlDatabase SqlDatabase
        {
            get { return this.database; }
            protected set { this.database = value; }
        }

        /// <summary>
        /// 初始化 SOLVOTRA.ORM.DbAccess.SqlClient.SqlObjectNameBuilder 类的新实例。
        /// </summary>
        /// <param name="sqlDatabase"> 传入的数据访问器。 </param>
        public SqlObjectNameBuilder(SqlDatabase sqlDatabase)
            : base(sqlDatabase)
        {
        }

        /// <summary>
        /// 构建对象的名字。
        /// </summary>
        /// <param name="objectName"> 传入的对象名字。 </param>
        /// <returns> 返回构建后的对象的名字。 </returns>
        public override string BuildObjectName(string objectName)
        {
            string tempObjectName = objectName;

            if (string.IsNullOrWhiteSpace(objectName))
            {
                throw new PlatformORMException("传入的参数 objectName 为空字符串或者为 NULL。");
            }

            // Example: "[Order]" has body "Order" with no lone ']', so it is returned unchanged.
            if (tempObjectName.Length >= 2
                && tempObjectName.Substring(0, 1) == "["
                && tempObjectName.Substring(tempObjectName.Length - 1, 1) == "]"
                && IsQuotedIdentifierBody(tempObjectName.Substring(1, tempObjectName.Length - 2)))
            {
                return tempObjectName;
            }

            // Example: "[a]b]" fails the check above because its body "a]b" holds a lone ']'.
            // These steps strip it to "a]b", and the escape below gives "[a]]b]". The Length check
            // covers a lone "[", which is empty after the first strip.
            if (tempObjectName.Substring(0, 1) == "[")
            {
                tempObjectName = tempObjectName.Substring(1);
            }

            if (tempObjectName.Length > 0 && tempObjectName.Substring(tempObjectName.Length - 1, 1) == "]")
            {
                tempObjectName = tempObjectName.Substring(0, tempObjectName.Length - 1);
            }

            tempObjectName = "[" + tempObjectName.Replace("]", "]]") + "]";

            return tempObjectName;
        }

        /// <summary>
        /// Drops each escaped "]]" pair, then looks for a leftover ']'. "a]]b" passes; "a]b" does
        /// not.
        /// </summary>
        private static bool IsQuotedIdentifierBody(string body)
        {
            return body.Replace("]]", string.Empty).IndexOf(']') < 0;
        }
    }
}
