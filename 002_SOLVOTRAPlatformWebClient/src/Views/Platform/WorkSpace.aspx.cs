/*
 * Code-behind for the workspace page; no server logic runs beyond AjaxPageBase.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class WorkSpace : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
