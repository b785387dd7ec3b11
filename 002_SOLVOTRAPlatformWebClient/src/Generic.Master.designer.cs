namespace SOLVOTRA.Platform.WebClient
{
    public partial class Generic
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentFeatured;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHead;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    }
}
