/*
 * Code-behind for the ProjectPlanFileManage page. It derives from AjaxPageBase, and its Page_Load
 * adds no work of its own.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;


namespace SOLVOTRA.Platform.WebClient.Views.Business
{
    public partial class ProjectPlanFileManage : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
