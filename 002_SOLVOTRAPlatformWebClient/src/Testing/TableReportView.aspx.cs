/*
 * Page that declares a DevExpress ReportToolbar and ReportViewer and does nothing in Page_Load.
 */
using System;
using DevExpress.XtraReports.Web;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class TableReportView : System.Web.UI.Page
    {
        protected ReportToolbar ReportToolbar1;
        protected ReportViewer ReportViewer1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
