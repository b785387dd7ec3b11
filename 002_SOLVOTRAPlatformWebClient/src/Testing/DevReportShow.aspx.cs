/*
 * Code-behind for a report test page; it adds no load-time logic to AjaxPageBase.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Data.Common;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class DevReportShow : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
