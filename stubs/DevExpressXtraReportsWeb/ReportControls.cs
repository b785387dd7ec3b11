// Stands in for DevExpress.XtraReports.Web (commercial, not available): Testing/TableReportView and
// Testing/WebForm1 only declare these two controls and call no member, so they render a plain note.
using System.Web.UI;

namespace DevExpress.XtraReports.Web
{
    public class ReportToolbar : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div>Report toolbar: DevExpress reports are not available.</div>");
        }
    }

    public class ReportViewer : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div>Report viewer: DevExpress reports are not available.</div>");
        }
    }
}
