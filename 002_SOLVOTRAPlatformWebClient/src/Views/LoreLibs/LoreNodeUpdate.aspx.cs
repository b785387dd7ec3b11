/*
 * Code-behind for the lore node update page; Page_Load is empty, and no Data.Entities type is used
 * here.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreNodeUpdate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
