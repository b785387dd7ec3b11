/*
 * Code-behind for a master page built on AjaxPageMaster; it declares three content regions and its
 * Page_Load does nothing.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPageForm : AjaxPageMaster
    {
        /// <summary>
        /// ASP.NET binds these fields to the markup's placeholders by matching ID, so renaming a
        /// field means renaming the control too.
        /// </summary>
        protected ContentPlaceHolder ContentHead;
        protected ContentPlaceHolder ContentToolBar;
        protected ContentPlaceHolder ContentBody;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
