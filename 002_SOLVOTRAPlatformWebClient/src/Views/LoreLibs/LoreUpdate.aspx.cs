/*
 * Code-behind for the lore update page; Page_Load is empty.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System;

namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreUpdate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
