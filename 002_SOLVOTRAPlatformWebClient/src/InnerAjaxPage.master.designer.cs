namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHead;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    }
}
