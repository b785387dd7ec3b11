/*
 * Page deriving from AjaxPageBase; its load handler has an empty body, so each request runs only
 * the processing inherited from that base class.
 */
using SOLVOTRA.Platform.Controller;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.TestToolLogin
{
    public partial class TestToolLogin_8 : AjaxPageBase 
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
