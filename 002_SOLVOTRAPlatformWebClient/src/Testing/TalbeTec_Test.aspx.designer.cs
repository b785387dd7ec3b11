namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_TalbeTecTest
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
