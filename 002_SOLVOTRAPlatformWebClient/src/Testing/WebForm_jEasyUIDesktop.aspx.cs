/*
 * Plain System.Web.UI.Page whose load handler is empty, contributing no server-side processing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_jEasyUIDesktop : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
