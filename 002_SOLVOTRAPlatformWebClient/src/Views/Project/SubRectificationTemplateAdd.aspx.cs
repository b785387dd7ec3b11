/*
 * Code-behind for the rectification template add page; Page_Load is empty.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubRectificationTemplateAdd : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
