/*
 * Code-behind for the CKEditor test page. Page_Load has no statements, so a request adds nothing
 * beyond what AjaxPageBase does.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class CKEditor : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
