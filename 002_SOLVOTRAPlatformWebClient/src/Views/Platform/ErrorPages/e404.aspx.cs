/*
 * Code-behind for a 404 error page; it derives from plain Page and does nothing on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.Platform.ErrorPages
{
    public partial class e404 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
