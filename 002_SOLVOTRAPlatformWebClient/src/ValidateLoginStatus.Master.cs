/*
 * Master page that redirects visitors who are not logged in to Login.aspx. Before rendering, it
 * rebuilds the page header so that a login-check script is included when the ContentHead
 * placeholder is reached.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Utility.Web;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class ValidateLoginStatus : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipping the check on Login.aspx itself stops that page, if it uses this master,
            // from redirecting to itself without end.
            if (PlatformContext.Current.LoginController.LoginStatus != SOLVOTRA.Platform.Controller.LoginStatus.Logined &&
                Request.Path != ResolveUrl("~/Login.aspx"))
            {
                Response.Redirect("~/Login.aspx");
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            IncludeBrowserFiles();
        }

        protected void IncludeBrowserFiles()
        {
            List<Control> headerCollection = new List<Control>();
            // The controls are copied out first because the collection is cleared and refilled,
            // which cannot be done while enumerating it.
            foreach (Control header in this.Page.Header.Controls)
            {
                headerCollection.Add(header);
            }

            Page.Header.Controls.Clear();

            foreach (Control header in headerCollection)
            {
                // Every original control is put back in its original order. The include call
                // happens only for the ContentHead placeholder, just before that placeholder is
                // re-added.
                if (header is ContentPlaceHolder)
                {
                    var contentPlaceHolder = header as ContentPlaceHolder;
                    if (contentPlaceHolder.ID == "ContentHead")
                    {
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Platform/Common/checkLoginTask.js");
                    }
                }

                Page.Header.Controls.Add(header);
            }
        }
    }
}
