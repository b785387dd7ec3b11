/*
 * Code-behind for LoreTypeManage, built on AjaxPageBase; its empty Page_Load means the class adds
 * nothing beyond the base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class LoreTypeManage : SOLVOTRA.Platform.Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
