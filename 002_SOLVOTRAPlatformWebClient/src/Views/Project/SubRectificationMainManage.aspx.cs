/*
 * Code-behind for the rectification main-entry management page; its load handler has no body.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubRectificationMainManage : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
