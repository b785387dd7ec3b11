/*
 * AjaxPageBase page whose Page_Load body is empty; the class adds no server-side behavior.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class PersonalRecordInfo : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
