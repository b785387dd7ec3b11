/*
 * Fills the header of a template editing page on its first load. With a templateKey it shows the
 * stored template's name and an edit label; without one it shows a new-template label; in both
 * cases it shows today's date.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Views.Project.Office
{
    public partial class _DocumentTemplate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the first request, so a postback keeps what the user typed
            // in the name box.
            if (!this.Page.IsPostBack)
            {
                string templateKey = Request["templateKey"];
                if (!string.IsNullOrWhiteSpace(templateKey))
                {
                    // A key that is not numeric makes Convert.ToInt32 throw.
                    var template = ProjectControllerContext.Current.DocumentController.GetDocumentTemplate(Convert.ToInt32(templateKey));
                    // An unknown key leaves the name, date and state label all unset.
                    if (template != null)
                    {
                        txtTemplateName.Value = template.Name;
                        spnDate.InnerHtml = DateTime.Now.ToShortDateString();
                        spnState.InnerHtml = "编辑模版";
                    }
                }
                else
                {
                    spnDate.InnerHtml = DateTime.Now.ToShortDateString();
                    spnState.InnerHtml = "新建模版";
                }
            }
        }
    }
}
