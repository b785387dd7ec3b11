/*
 * Code-behind on AjaxPageBase with an empty Page_Load; any server behavior lies outside this
 * class.
 */
using System;
using System.Web;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.ORM.Extensions;
using System.Transactions;

namespace SOLVOTRA.Platform.WebClient.Views.Business
{
    public partial class PlanProjectManage : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
