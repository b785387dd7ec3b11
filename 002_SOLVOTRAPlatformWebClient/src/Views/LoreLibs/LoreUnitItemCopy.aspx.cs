/*
 * Code-behind for copying lore unit items; it adds no load-time logic to AjaxPageBase.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreUnitItemCopy : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
