/*
 * Unit adding page on AjaxPageBase; its empty load handler leaves all server-side behavior to the
 * base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient.Views.LoreLibs
{
    public partial class UnitAdd : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
    }
}
