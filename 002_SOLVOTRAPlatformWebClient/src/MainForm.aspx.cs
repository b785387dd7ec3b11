/*
 * Code-behind for a plain ASP.NET page whose load handler runs no code of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class MainForm : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
