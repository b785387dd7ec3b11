namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class Test
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
