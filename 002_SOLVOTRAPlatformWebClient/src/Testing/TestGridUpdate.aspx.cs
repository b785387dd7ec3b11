/*
 * Code-behind for the TestGridUpdate page. Page_Load does no work of its own.
 */
using System;
using System.Web;
using SOLVOTRA.Platform.Controller.Web.UI;


namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class TestGridUpdate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
