namespace SOLVOTRA.Utility.DataAccess
{
    /// <summary>
    /// Creates <see cref="IDatabase"/> instances from the configured connection strings.
    /// </summary>
    public interface IDatabaseFactory
    {
    }
}
