/*
 * Page built on AjaxPageBase; Page_Load does nothing and no other members are declared.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectManage : Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

  
}
