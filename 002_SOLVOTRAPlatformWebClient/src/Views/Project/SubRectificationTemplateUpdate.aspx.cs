/*
 * Template editing page deriving from AjaxPageBase; its empty load handler leaves all server-side
 * behavior to the base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubRectificationTemplateUpdate : SOLVOTRA.Platform.Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
