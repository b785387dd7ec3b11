/*
 * Code-behind for a blank tab page; its Page_Load is empty, so it adds nothing to AjaxPageBase.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class BlankTab : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
