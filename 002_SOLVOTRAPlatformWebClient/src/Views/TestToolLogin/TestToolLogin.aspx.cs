/*
 * Code-behind class TestToolLogin_6 derives from AjaxPageBase, and its empty Page_Load adds no
 * server logic of its own.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;


namespace SOLVOTRA.Platform.WebClient.Views.TestToolLogin
{
    public class TestToolLogin_6 : AjaxPageBase
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
