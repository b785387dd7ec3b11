/*
 * Page deriving from AjaxPageBase whose load handler is empty, so only inherited processing runs
 * on each request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.TestToolLogin
{
    public partial class TestToolLogin_3 : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
