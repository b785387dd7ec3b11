// Stands in for Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation.IDataInstrumentationProvider
// (Enterprise Library 5 Data): only the events SOLVOTRA.Utility's providers implement.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Instrumentation
{
    public interface IDataInstrumentationProvider
    {
        void FireCommandExecutedEvent(DateTime startTime);

        void FireCommandFailedEvent(string commandText, string connectionString, Exception exception);

        void FireConnectionFailedEvent(string connectionString, Exception exception);

        void FireConnectionOpenedEvent();
    }
}
