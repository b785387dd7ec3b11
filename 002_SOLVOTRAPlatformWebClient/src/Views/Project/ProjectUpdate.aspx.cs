/*
 * Project editing page deriving from AjaxPageBase; its empty load handler adds nothing beyond the
 * inherited behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class ProjectUpdate : SOLVOTRA.Platform.Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
