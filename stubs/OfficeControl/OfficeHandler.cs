// Stands in for the missing SOLVOTRA.OfficeControl library (server side of the in-browser Word editor).
using System.Web;

namespace SOLVOTRA.OfficeControl
{
    /// <summary>
    /// Handler behind the Office control: a request that posts a file saves it, any other request opens.
    /// </summary>
    public abstract class OfficeHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Files.Count > 0)
            {
                ProcessSave(context);
            }
            else
            {
                // The plug-in read the bytes itself; here the browser gets them as a Word download.
                context.Response.ContentType = "application/msword";
                context.Response.AddHeader("Content-Disposition", "attachment;filename=document.doc");
                ProcessOpen(context);
            }
        }

        public abstract void ProcessOpen(HttpContext context);

        public abstract void ProcessSave(HttpContext context);
    }
}
