/*
 * Code-behind for a master page derived from AjaxPageMaster that exposes head and body content
 * placeholders; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient
{
    public class AjaxPage : AjaxPageMaster
    {
        protected ContentPlaceHolder ContentHead;
        protected ContentPlaceHolder ContentBody;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
