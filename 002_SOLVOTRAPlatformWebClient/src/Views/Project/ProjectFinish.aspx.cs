/*
 * Code-behind on AjaxPageBase whose Page_Load body is empty; this class adds no behavior of its
 * own.
 */
using System;
using System.Web;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.ORM.Extensions;
using SOLVOTRA.Platform.Document;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class ProjectFinish : AjaxPageBase
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
