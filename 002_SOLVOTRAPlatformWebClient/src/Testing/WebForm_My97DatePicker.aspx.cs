/*
 * Date-picker test page code-behind; Page_Load is empty and nothing is overridden.
 */
using SOLVOTRA.Platform.Controller.Web.UI;
using System;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    public partial class WebForm_My97DatePicker : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
