// Stands in for the missing SOLVOTRA.OfficeControl library. The original embedded the Word browser
// plug-in, which cannot run here; this control renders a download link and an upload form instead.
using System.Web;
using System.Web.UI;

namespace SOLVOTRA.OfficeControl
{
    /// <summary>
    /// Opens the document from <see cref="HandlerUrl"/> and posts an edited file back to it. The page's
    /// query string (e.g. templateKey) goes with both; inputs marked data-office-name="x" are posted as x.
    /// </summary>
    public class Office : Control
    {
        public string HandlerUrl { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            string raw = ResolveUrl(HandlerUrl ?? "") + Page.Request.Url.Query;
            string url = HttpUtility.HtmlAttributeEncode(raw);
            string jsUrl = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(raw));
            writer.Write("<div id=\"" + ClientID + "\" class=\"office-control\">");
            writer.Write("<a href=\"" + url + "\">下载文档 / Download</a> ");
            writer.Write("<input type=\"file\" id=\"" + ClientID + "_file\" /> ");
            writer.Write("<button type=\"button\" onclick=\"var d=new FormData(),f=document.getElementById('" + ClientID + "_file');"
                + "if(!f.files.length)return;d.append('file',f.files[0]);"
                + "[].forEach.call(document.querySelectorAll('[data-office-name]'),function(e){d.append(e.getAttribute('data-office-name'),e.value);});"
                + "var x=new XMLHttpRequest();x.open('POST','" + jsUrl + "');x.onload=function(){alert(x.responseText);};x.send(d);\">上传 / Upload</button>");
            writer.Write("</div>");
        }
    }
}
