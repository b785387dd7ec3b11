namespace SOLVOTRA.ORM
{
    /// <summary>
    /// Marks a collection of columns.
    /// </summary>
    public interface IColumnCollection
    {
    }
}
