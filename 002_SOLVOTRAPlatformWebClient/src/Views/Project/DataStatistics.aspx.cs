using System;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Views.Project
{
    public partial class DataStatistics: AjaxPageBase
    {
        /// <summary> 
        /// 页面加载事件。
        /// </summary>
        /// <param name="sender">触发事件的源。</param>
        /// <param name="e">一个事件参数，包含事件数据。</param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
