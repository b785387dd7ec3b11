/*
 * Master page for pages shown inside an iframe tab. It defines three content placeholders and,
 * during PreRender, rebuilds the page header's control collection by removing every control and
 * adding them back in their original order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerIframeTab : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder ContentFeatured;
        protected ContentPlaceHolder ContentHead;
        protected ContentPlaceHolder ContentBody;

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// PreRender runs after the Load phase, so the header rebuild also sees controls that pages
        /// added to the header while loading.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            IncludeBrowserFiles();            
        }

        /// <summary>
        /// 主面模板中浏览器支持的JS库
        /// </summary>
        protected void IncludeBrowserFiles()
        {
            // The controls are copied out first because a control collection cannot be changed
            // while it is being enumerated.
            System.Collections.Generic.List<System.Web.UI.Control> list = new System.Collections.Generic.List<System.Web.UI.Control>();
            foreach (System.Web.UI.Control c in this.Page.Header.Controls)
            {
                list.Add(c);
            }
            this.Page.Header.Controls.Clear();
            foreach (System.Web.UI.Control c in list)
            {
                this.Page.Header.Controls.Add(c);
            }  
        }

    }
}
