using System;
using SOLVOTRA.Utility;
using SOLVOTRA.Utility.DataAccess;
using System.Text;
using System.Globalization;

namespace SOLVOTRA.ORM.DbAccess.Common
{
    /// <summary>
    /// 数据库对象条件表达式构建器的基类。
    /// </summary>
    public abstract class DbConditionExpressionBuilder
    {
        private IDatabase database;

        /// <summary>
        /// 获取当前条件表达式构建器绑定的数据对象名称构建器。
        /// </summary>
        public abstract DbObjectNameBuilder ObjectNameBuilder { get; }

        /// <summary>
        /// 获取或设置 当前构建器绑定的数据访问器。
        /// </summary>
        public virtual IDatabase Database
        {
            get { return this.database; }
            protected set { this.database = value; }
        }

        /// <summary>
        /// 初始化 SOLVOTRA.ORM.DbAccess.Common.DbConditionExpressionBuilder 类的新实例。
        /// </summary>
        /// <param name="database"> 传入的数据访问器。 </param>
        public DbConditionExpressionBuilder(IDatabase database)
        {
            // Every expression built here needs Database for parameter names, so a null database
            // is rejected up front.
            if (database == null)
            {
                throw new ArgumentNullException("传入的参数 database 为 NULL。");
            }

            this.Database = database;
        }

        /// <summary>
        /// 过滤 SQL 脚本注入。
        /// </summary>
        /// <param name="input"> 传入的用于过滤的原始字符串。 </param>
        /// <returns> 返回过滤后的字符串。 </returns>
        public virtual string FilterSQLInjection(string input)
        {
            return input;
        }

        /// <summary>
        /// 创建一个用于增、删、改、查的条件表达式。
        /// </summary>
        /// <param name="conditionExpression"> 指定的条件表达式。 </param>
        /// <returns> 返回条件表达式。 </returns>
        public virtual string BuildConditionExpression(string conditionExpression)
        {
            string condition = null;

            // Empty or whitespace input yields "1 = 1", so callers can always prefix WHERE and get
            // a valid, always-true condition.
            if (string.IsNullOrWhiteSpace(conditionExpression))
            {
                condition = "1 = 1";
            }
            else
            {
                condition = conditionExpression.Trim();

                // A leading "where" keyword in any case is stripped and a space prepended: "WHERE
                // Id = 1" becomes " Id = 1", and "Id = 1" becomes " Id = 1". Input shorter than
                // five characters after trimming is returned without the space.
                if (condition.Length >= 5)
                {
                    string key = condition.Substring(0, 5).ToLower(CultureInfo.InvariantCulture);

                    if (key == "where")
                    {
                        condition = condition.Substring(5, condition.Length - 5).Insert(0, " ");
                    }
                    else
                    {
                        condition = condition.Insert(0, " ");
                    }
                }
            }

            return this.FilterSQLInjection(condition);
        }

        /// <summary>
        /// 创建一个用于增、删、改、查的条件表达式。
        /// </summary>
        /// <param name="columnName"> 指定的列名称。 </param>
        /// <param name="comparisonOperator"> 指定的条件比较运算符。 </param>
        /// <returns> 返回条件表达式。 </returns>
        public virtual string BuildConditionExpression(string columnName, ComparisonOperator comparisonOperator)
        {
            string condition = null;
            // The operator text is taken from the description of the enum member.
            string @operator = comparisonOperator.GetDescription().Text;

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(this.ObjectNameBuilder.BuildColumnName(columnName));
            strBuilder.Append(" ").Append(@operator).Append(" ");
            // The parameter is named after the column, so the same column used twice in one
            // statement gives the same parameter name.
            strBuilder.Append(this.ObjectNameBuilder.BuildParameterName(columnName));
            condition = strBuilder.ToString();

            return condition;
        }

        /// <summary>
        /// 构造条件表达式。
        /// </summary>
        /// <param name="conditionExpression"> 指定的条件表达式。 </param>
        /// <returns> 返回条件表达式。 </returns>
        public virtual string BuildWhereExpression(string conditionExpression)
        {
            // The result begins with " WHERE ": "WHERE Id = 1" gives " WHERE  Id = 1", and empty
            // input gives " WHERE 1 = 1".
            return this.BuildConditionExpression(conditionExpression).Insert(0, " WHERE ");
        }

        /// <summary>
        /// 构造条件表达式。
        /// </summary>
        /// <param name="columnName"> 指定的列名称。 </param>
        /// <param name="comparisonOperator"> 指定的条件比较运算符。 </param>
        /// <returns> 返回条件表达式。 </returns>
        public virtual string BuildWhereExpression(string columnName, ComparisonOperator comparisonOperator)
        {
            return this.BuildWhereExpression(this.BuildConditionExpression(columnName, comparisonOperator));
        }
    }
}
