/*
 * List page on AjaxPageBase; its load handler does nothing, so only behavior inherited from the
 * base runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreList : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
