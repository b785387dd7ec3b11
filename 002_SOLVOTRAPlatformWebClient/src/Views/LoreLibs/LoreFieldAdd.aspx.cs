/*
 * Page code-behind deriving from AjaxPageBase. Page_Load has an empty body, so it adds no server
 * logic.
 */
using System;
using System.Net;
using SOLVOTRA.Platform.Controller.Web.UI;
namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreFieldAdd : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
