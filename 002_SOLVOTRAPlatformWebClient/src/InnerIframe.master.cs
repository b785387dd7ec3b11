/*
 * Master page that redirects any visitor who is not logged in to Login.aspx, unless the request is
 * already for Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerIframe : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The path test keeps the login page itself from redirecting back to itself in an
            // endless loop.
            if (!(PlatformContext.Current.LoginController.LoginStatus == SOLVOTRA.Platform.Controller.LoginStatus.Logined ||
                (Request.Path == ResolveUrl("~/Login.aspx"))))
            {
                Response.Redirect("~/Login.aspx");
            }
        }
    }
}
