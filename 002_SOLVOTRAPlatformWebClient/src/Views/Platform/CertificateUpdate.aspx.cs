/*
 * Code-behind on AjaxPageBase with an empty Page_Load and no other members.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class CertificateUpdate : Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
