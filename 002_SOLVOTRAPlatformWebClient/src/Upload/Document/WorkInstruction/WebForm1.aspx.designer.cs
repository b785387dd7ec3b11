namespace SOLVOTRA.Platform.WebClient.Upload.Document.WorkInstruction
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
