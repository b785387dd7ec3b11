/*
 * Gives the Enterprise Library data access block an instrumentation provider whose four event
 * hooks do nothing by default. Subclasses override only the hooks they need, and an empty subclass
 * acts as a provider that records nothing.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation;

namespace SOLVOTRA.Utility.DataAccess.Instrumentation
{
    /// <summary>
    /// 用于实现企业库的数据叫设施提供程序，提供记录数据操作的基本方法功能。
    /// </summary>
    public abstract class DataInstrumentationProvider : IDataInstrumentationProvider
    {
        public virtual void FireCommandExecutedEvent(DateTime startTime)
        {
        }

        public virtual void FireCommandFailedEvent(string commandText, string connectionString, Exception exception)
        {
        }

        public virtual void FireConnectionFailedEvent(string connectionString, Exception exception)
        {
        }

        public virtual void FireConnectionOpenedEvent()
        {
        }
    }
}
