/*
 * Code-behind for a page derived from AjaxPageMaster; its empty Page_Load adds no load logic.
 */
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class InnerAjaxPortletForm : AjaxPageMaster
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
          
            
        }
    }
}
