namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerIframe
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentFeatured;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHead;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    }
}
