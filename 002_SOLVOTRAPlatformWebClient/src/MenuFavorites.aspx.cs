/*
 * Page deriving from AjaxPageBase; its load handler is empty, so any server-side behavior it has
 * comes from that base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Controller.Web;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class MenuFavorites : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
