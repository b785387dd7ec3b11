/*
 * AjaxPageBase page whose empty Page_Load adds nothing to the base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class TestGrid : Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
