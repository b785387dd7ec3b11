/*
 * Test page code-behind with an empty load handler over plain System.Web.UI.Page.
 */
using System;
using System.Web;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_TalbeTecTest : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
