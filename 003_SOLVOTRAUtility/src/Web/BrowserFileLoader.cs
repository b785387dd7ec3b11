/*
 * Adds stylesheet links and script tags to a Web Forms page's head at run time, resolving each
 * path for the client. The MasterPage overloads forward to the page that hosts the master.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SOLVOTRA.Utility.Web
{
    public class BrowserFileLoader
    {
        public static void IncludeCss(Page page, string path, string id)
        {
            HtmlLink link = new HtmlLink();
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            // ResolveClientUrl turns an application-relative path such as ~/css/site.css into a
            // URL relative to the current page.
            link.Attributes.Add("href", page.ResolveClientUrl(path));
            // The id attribute is written only for a non-blank id. Nothing checks for an existing
            // link, so repeated calls add duplicates.
            if (!string.IsNullOrWhiteSpace(id))
            {
                link.Attributes.Add("id", id);
            }
            // page.Header is null unless the page has a head element with runat=server, so this
            // method requires one.
            page.Header.Controls.Add(link);
        }

        public static void IncludeCss(Page page, string path)
        {
            IncludeCss(page, path, null);
        }

        public static void IncludeCss(MasterPage masterPage, string path, string id)
        {
            BrowserFileLoader.IncludeCss(masterPage.Page, path, id);
        }

        public static void IncludeCss(MasterPage masterPage, string path)
        {
            BrowserFileLoader.IncludeCss(masterPage.Page, path);
        }

        public static void IncludeJavaScript(Page page, string path, string id)
        {
            HtmlGenericControl script = new HtmlGenericControl("script");
            script.Attributes.Add("type", "text/javascript");
            script.Attributes.Add("language", "javascript");
            script.Attributes.Add("src", page.ResolveClientUrl(path));
            if (!string.IsNullOrWhiteSpace(id))
            {
                script.Attributes.Add("id", id);
            }
            // Appended after any existing head controls, so scripts added by earlier calls come
            // first in the document.
            page.Header.Controls.Add(script);
        }

        public static void IncludeJavaScript(Page page, string path)
        {
            IncludeJavaScript(page, path, null);
        }

        public static void IncludeJavaScript(MasterPage masterPage, string path, string id)
        {
            BrowserFileLoader.IncludeJavaScript(masterPage.Page, path, id);
        }

        public static void IncludeJavaScript(MasterPage masterPage, string path)
        {
            BrowserFileLoader.IncludeJavaScript(masterPage.Page, path);
        }
    }
}
