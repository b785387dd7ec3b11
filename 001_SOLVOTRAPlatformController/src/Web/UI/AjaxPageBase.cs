using System.Web.UI;

namespace SOLVOTRA.Platform.Controller.Web.UI
{
    /// <summary>
    /// Ajax 呈现页面的基类
    /// </summary>
    public class AjaxPageBase : Page
    {
        /// <summary>
        /// 获取呈现 AJAX 容器的页面支持类
        /// </summary>
        public AjaxPageMaster MasterAjaxContainer
        {
            get
            {
                // Null when the page has no master page or its master is not an AjaxPageMaster.
                return Master as AjaxPageMaster;
            }
        }

        /// <summary>
        /// 获取 Ajax 容器的标识
        /// </summary>
        public string MasterAjaxContainerID
        {
            get
            {
                // Throws NullReferenceException when MasterAjaxContainer is null.
                return MasterAjaxContainer.AjaxContainerID;
            }
        }
    }
}
