/*
 * Page deriving from AjaxPageBase whose load handler has an empty body, so every request runs only
 * the processing it inherits from the base.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System;
using System.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectSolution : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
