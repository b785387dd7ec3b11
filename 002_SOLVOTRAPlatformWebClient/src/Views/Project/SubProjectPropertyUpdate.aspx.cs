/*
 * Code-behind for the SubProjectPropertyUpdate page. Page_Load is empty, so loading relies on
 * AjaxPageBase alone.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectPropertyUpdate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
