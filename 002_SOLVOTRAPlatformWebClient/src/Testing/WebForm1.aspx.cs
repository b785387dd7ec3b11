/*
 * Page declaring a server form plus a DevExpress ReportToolbar and ReportViewer; Page_Load does no
 * work.
 */
using System;
using DevExpress.XtraReports.Web;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ReportToolbar ReportToolbar1;
        protected ReportViewer ReportViewer1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
