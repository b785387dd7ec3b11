using SOLVOTRA.Utility.DataAccess.Instrumentation;

namespace SOLVOTRA.Utility.DataAccess
{
    /// <summary>
    /// Creates <see cref="IDatabase"/> instances from the configured connection strings.
    /// </summary>
    public interface IDatabaseFactory
    {
        IDatabase CreateDatabase();
        IDatabase CreateDatabase(string connectionStringName);
        IDatabase CreateDatabase(string connectionStringName, DataInstrumentationProvider instrumentationProvider);
    }
}
