// Stands in for Aspose.Words.SaveFormat (Aspose.Words is paid and not used). Only the member the
// callers pass is declared; the Word builders (SOLVOTRA.Platform.Document) write with NPOI.
namespace Aspose.Words
{
    /// <summary>
    /// Format asked of a Word builder's Create.
    /// </summary>
    public enum SaveFormat
    {
        Doc
    }
}
