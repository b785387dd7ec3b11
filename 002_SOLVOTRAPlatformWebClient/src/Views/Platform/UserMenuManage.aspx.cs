/*
 * User menu management page on AjaxPageBase; its empty load handler adds nothing beyond the
 * inherited behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class UserMenuManage : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
