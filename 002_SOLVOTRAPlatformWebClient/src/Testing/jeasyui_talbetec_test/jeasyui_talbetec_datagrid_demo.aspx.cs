/*
 * Demo page code-behind built on the plain ASP.NET Page class rather than AjaxPageBase. Its
 * Page_Load is empty.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;

namespace SOLVOTRA.Platform.WebClient.Testing.jeasyui_talbetec_test
{
    public partial class jeasyui_talbetec_datagrid_demo : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
