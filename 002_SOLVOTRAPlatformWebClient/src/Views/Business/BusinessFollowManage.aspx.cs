/*
 * Page code-behind deriving from AjaxPageBase. Page_Load has an empty body, so it adds no
 * server-side logic.
 */
using System;
using System.Net;
using SOLVOTRA.Platform.Controller.Web.UI;
namespace SOLVOTRA.Platform.WebClient.Views.Business
{
    public partial class BusinessFollowManage : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
