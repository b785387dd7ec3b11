/*
 * Page class deriving from AjaxPageBase. Its Page_Load is empty and adds no server-side behaviour.
 */
using System;
using System.Net;
using SOLVOTRA.Platform.Controller.Web.UI;
namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class FinishSubProject : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
