/*
 * Workspace page deriving from AjaxPageBase; its load handler is empty, so each request runs only
 * the processing inherited from the base.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class WorkSpaceSubProject : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
