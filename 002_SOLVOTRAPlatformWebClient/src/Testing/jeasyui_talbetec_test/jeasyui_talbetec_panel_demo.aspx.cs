/*
 * Code-behind for a panel demo page. It derives from System.Web.UI.Page rather than AjaxPageBase,
 * and its Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SOLVOTRA.Platform.WebClient.Testing.jeasyui_talbetec_test
{
    public partial class jeasyui_talbetec_panel_demo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
