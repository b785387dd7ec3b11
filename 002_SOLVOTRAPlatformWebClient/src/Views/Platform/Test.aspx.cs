/*
 * Unlike the other views here, this page derives straight from System.Web.UI.Page rather than
 * AjaxPageBase, and its Page_Load is empty.
 */
using System;
using System.Web;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.ORM.Extensions;
using System.Transactions;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Utility.Web;


namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class Test : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
