/*
 * Code-behind for the rectification template page; Page_Load does nothing, and none of the ORM or
 * entity types is used.
 */
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubRectificationTemplate : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
