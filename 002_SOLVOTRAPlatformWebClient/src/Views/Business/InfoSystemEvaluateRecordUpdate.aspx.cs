/*
 * Derives from AjaxPageBase and leaves Page_Load empty, adding no server logic of its own.
 */
using System;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.Business
{
    public partial class InfoSystemEvaluateRecordUpdate : AjaxPageBase
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
