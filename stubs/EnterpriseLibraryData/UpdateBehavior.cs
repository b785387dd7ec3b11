// Stands in for Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior (Enterprise Library 5 Data):
// only the member SOLVOTRA.Utility uses.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public enum UpdateBehavior
    {
        Standard
    }
}
