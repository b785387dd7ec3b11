using System;
using System.Net;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Data.Model;
namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_LinqTest : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
