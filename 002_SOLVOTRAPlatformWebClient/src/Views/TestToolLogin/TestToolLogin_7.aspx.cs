/*
 * Code-behind for the TestToolLogin_7 page. Its empty Page_Load leaves request handling to
 * AjaxPageBase.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Platform.Controller.Web.UI;


namespace SOLVOTRA.Platform.WebClient.Views.TestToolLogin
{
    public partial class TestToolLogin_7 : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
