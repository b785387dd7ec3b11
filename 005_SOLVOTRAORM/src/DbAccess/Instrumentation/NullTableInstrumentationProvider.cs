using System;
using System.Data.Common;

using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM.DbAccess.Instrumentation
{
    /// <summary>
    /// 提供关闭事件日志记录的数据表访问器的检测提供程序。
    /// </summary>
    public class NullTableInstrumentationProvider : ITableInstrumentationProvider
    {
        /// <summary>
        /// Stored only so the provider can report its table; no method here reads it.
        /// </summary>
        private string tableName;

        /// <summary>
        /// 获取或设置当前的数据表的名称。
        /// </summary>
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        #region ITableInstrumentationProvider 成员

        /// <summary>
        /// 引发 TableChange 事件。
        /// </summary>
        /// <param name="datatime">表示 TableChange 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableChangeEvent(DateTime datatime, string commandText, params NameObject[] parameterValues)
        {
            // Do nothing
        }
        /// <summary>
        /// 引发 TableChange 事件。
        /// </summary>
        /// <param name="datatime">表示 TableChange 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableChangeEvent(DateTime datatime, string commandText, params DbParameter[] parameterValues)
        {
            // Do nothing
        }

        /// <summary>
        /// 引发 TableChangeFailed 事件。
        /// </summary>
        /// <param name="exception">表示捕捉到的异常信息。</param>
        /// <param name="datatime">表示 TableChangeFailed 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableChangeFailedEvent(Exception exception, DateTime datatime, string commandText, params NameObject[] parameterValues)
        {
            // Do nothing
        }
        /// <summary>
        /// 引发 TableChangeFailed 事件。
        /// </summary>
        /// <param name="exception">表示捕捉到的异常信息。</param>
        /// <param name="datatime">表示 TableChangeFailed 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableChangeFailedEvent(Exception exception, DateTime datatime, string commandText, params DbParameter[] parameterValues)
        {
            // Do nothing
        }

        /// <summary>
        /// 引发 TableSelect 事件。
        /// </summary>
        /// <param name="datatime">表示 TableSelect 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableSelectEvent(DateTime datatime, string commandText, params NameObject[] parameterValues)
        {
            // Do nothing
        }
        /// <summary>
        /// 引发 TableSelect 事件。
        /// </summary>
        /// <param name="datatime">表示 TableSelect 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableSelectEvent(DateTime datatime, string commandText, params DbParameter[] parameterValues)
        {
            // Do nothing
        }

        /// <summary>
        /// 引发 TableSelectFailed 事件。
        /// </summary>
        /// <param name="exception">表示捕捉到的异常信息。</param>
        /// <param name="datatime">表示 TableSelectFailed 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableSelectFailedEvent(Exception exception, DateTime datatime, string commandText, params NameObject[] parameterValues)
        {
            // Do nothing
        }
        /// <summary>
        /// 引发 TableSelectFailed 事件。
        /// </summary>
        /// <param name="exception">表示捕捉到的异常信息。</param>
        /// <param name="datatime">表示 TableSelectFailed 时间。</param>
        /// <param name="commandText">Transact-SQL 语句信息。</param>
        /// <param name="parameterValues">参数值。</param>
        public void FireTableSelectFailedEvent(Exception exception, DateTime datatime, string commandText, params DbParameter[] parameterValues)
        {
            // Do nothing
        }

        #endregion
    }
}
