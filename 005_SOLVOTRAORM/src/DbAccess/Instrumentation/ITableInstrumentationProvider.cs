/*
 * Declares the hooks for reporting table activity, split into change and select events, each with
 * a failure variant that also carries the exception.
 */
using System;
using System.Data.Common;

namespace SOLVOTRA.ORM.DbAccess.Instrumentation
{
    public interface ITableInstrumentationProvider
    {
        /// <summary>
        /// 获取或设置数据表的表名以标识被跟踪的数据表行为事件的来源
        /// </summary>
        string TableName { get; set; }

        /// <summary>
        /// Every event receives the time, the command text and its parameters.
        /// </summary>
        void FireTableChangeEvent(DateTime datatime, string commandText, params DbParameter[] parameterValues);

        void FireTableChangeFailedEvent(Exception exception, DateTime datatime, string commandText, params DbParameter[] parameterValues);
       
        void FireTableSelectEvent(DateTime datatime, string commandText, params DbParameter[] parameterValues);

        void FireTableSelectFailedEvent(Exception exception, DateTime datatime, string commandText, params DbParameter[] parameterValues);
    }
}
