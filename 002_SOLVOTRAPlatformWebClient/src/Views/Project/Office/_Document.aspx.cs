/*
 * Code-behind for an office document page; it only declares the controls it refers to and does
 * nothing on load.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web.UI.HtmlControls;
namespace SOLVOTRA.Platform.WebClient.Views.Project.Office
{
    public partial class _Document : AjaxPageBase
    {
        /// <summary>
        /// These fields are bound by matching ID to the markup's controls, including the
        /// FramerControl1 Office control.
        /// </summary>
        protected HtmlForm form1;
        protected HtmlInputText txtTemplateName;
        protected HtmlGenericControl spnDate;
        protected HtmlGenericControl spnState;
        protected SOLVOTRA.OfficeControl.Office FramerControl1;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
