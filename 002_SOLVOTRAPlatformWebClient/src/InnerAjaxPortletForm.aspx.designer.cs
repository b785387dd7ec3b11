namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPortletForm
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentHead;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentToolBar;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentBody;
    }
}
