namespace SOLVOTRA.Platform.WebClient.Views.Project.Office
{
    public partial class _DocumentTemplate
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTemplateName;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spnDate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spnState;

        protected global::SOLVOTRA.OfficeControl.Office FramerControl1;
    }
}
