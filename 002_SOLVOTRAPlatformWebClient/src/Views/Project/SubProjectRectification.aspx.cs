/*
 * Code-behind for the subproject rectification page; Page_Load is empty, so the imported
 * controller and entity namespaces go unused.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Controller;
using System.Web;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectRectification : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
