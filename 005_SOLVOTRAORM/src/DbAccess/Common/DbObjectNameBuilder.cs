using System;
using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// 数据库对象名称（如表名、列名、参数名等）构建器的基类。
    /// </summary>
    public abstract class DbObjectNameBuilder
    {
        private IDatabase database;

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public virtual IDatabase Database
        {
            get { return this.database; }
            protected set { this.database = value; }
        }

        /// <summary>
        /// 初始化 SOLVOTRA.ORM.DbAccess.Common.DbObjectNameBuilder 类的新实例。
        /// </summary>
        /// <param name="database"> 传入的数据访问器。 </param>
        public DbObjectNameBuilder(IDatabase database)
        {
            // Stored through the virtual Database setter, so a derived class that overrides it
            // receives the value in its own field.
            if (database == null)
            {
                throw new ArgumentNullException("传入的参数 database 为 NULL。");
            }

            this.Database = database;
        }

        /// <summary>
        /// 构建对象的名字。
        /// </summary>
        /// <param name="objectName"> 传入的对象名字。 </param>
        /// <returns> 返回构建后的对象的名字。 </returns>
        public virtual string BuildObjectName(string objectName)
        {
            // Table and column names both pass through here, so overriding this one method changes
            // quoting for both.
            return objectName;
        }

        /// <summary>
        /// 构建表的名字。
        /// </summary>
        /// <param name="tableName"> 传入的表名。 </param>
        /// <returns> 返回构建后的表的名字。 </returns>
        public virtual string BuildTableName(string tableName)
        {
            return this.BuildObjectName(tableName);
        }

        /// <summary>
        /// 构建列的名字。
        /// </summary>
        /// <param name="columnName"> 传入的列名。 </param>
        /// <returns> 返回构建后的列的名字。 </returns>
        public virtual string BuildColumnName(string columnName)
        {
            return this.BuildObjectName(columnName);
        }

        /// <summary>
        /// 构建参数的名字。
        /// </summary>
        /// <param name="parameterName"> 传入的参数名。 </param>
        /// <returns> 返回构建后的参数的名字。 </returns>
        public virtual string BuildParameterName(string parameterName)
        {
            // Derived classes may override Database; this check guards against an override
            // returning null.
            if (this.Database == null)
            {
                throw new PlatformORMException("当前对象未设置 Database 属性，不能用于构建参数名。");
            }

            // Any prefix or other formatting of parameter names is left to the bound database.
            return this.Database.BuildParameterName(parameterName);
        }
    }
}
