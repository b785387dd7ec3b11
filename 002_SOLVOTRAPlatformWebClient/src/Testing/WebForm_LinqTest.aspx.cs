/*
 * Test page code-behind deriving from AjaxPageBase. Its Page_Load is empty and adds no server
 * logic.
 */
using System;
using System.Net;
using SOLVOTRA.Platform.Controller.Web.UI;
namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_LinqTest : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
