/*
 * Code-behind for a test-tool login page; it adds no load-time logic to AjaxPageBase.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.TestToolLogin
{
    public partial class TestToolLogin_5 : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
