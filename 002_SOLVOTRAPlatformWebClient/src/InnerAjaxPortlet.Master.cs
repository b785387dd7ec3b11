/*
 * Code-behind for a master page built on AjaxPageMaster, with ContentHead and ContentBody
 * placeholders for content pages; Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPortlet : AjaxPageMaster
    {
        protected ContentPlaceHolder ContentHead;
        protected ContentPlaceHolder ContentBody;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
