/*
 * Code-behind for the subproject finish page; on each load it only switches off caching of the
 * response.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class SubProjectFinish : AjaxPageBase
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // A past absolute expiry, a zero-minute Expires and no-cache all make browsers and
            // proxies fetch the page again on every visit.
            Response.Buffer = true;
            Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
        }
    }
}
