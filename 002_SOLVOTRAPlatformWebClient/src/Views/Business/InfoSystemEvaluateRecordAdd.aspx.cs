/*
 * Page deriving from AjaxPageBase, which it names by its full namespace; its load handler has an
 * empty body, so the page runs only the processing it inherits from that base.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Controller.Web;

namespace SOLVOTRA.Platform.WebClient.Views.Business
{
    public partial class InfoSystemEvaluateRecordAdd : SOLVOTRA.Platform.Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
