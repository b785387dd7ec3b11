/*
 * Code-behind for the InnerAjaxPage master page, derived from AjaxPageMaster; it adds no logic,
 * and its ContentHead and ContentBody placeholders come from the designer part.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Platform.Controller;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPage : SOLVOTRA.Platform.Controller.Web.UI.AjaxPageMaster
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
