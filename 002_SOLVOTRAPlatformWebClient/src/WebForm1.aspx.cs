/*
 * Code-behind whose class is named Login and derives from plain Page rather than AjaxPageBase; its
 * Page_Load does nothing.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
