/*
 * Subclass of AjaxPageBase with nothing in Page_Load; whatever the page does on the server is not
 * defined in this class.
 */
using System;
using System.Web;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.ORM.Extensions;
using System.Transactions;
using SOLVOTRA.Platform.Document;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectEvaluationPreparation : AjaxPageBase
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
