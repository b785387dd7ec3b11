/*
 * Plain System.Web.UI.Page subclass; its Page_Load is empty and adds no server behavior.
 */
using System;
using System.Web;

namespace SOLVOTRA.Platform.WebClient.Upload.Document.WorkInstruction
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
