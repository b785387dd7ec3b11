/*
 * Serves as a master page that gives each page load a client-side unique ID and derives an Ajax
 * container ID from it. It can also reach the ID of its own parent master when that master is an
 * AjaxPageMaster too. The ID is built in a Load handler that the constructor registers, so it is
 * only available after the Load event.
 */
using System;
using System.Web;
using System.Web.UI;
using System.IO;

namespace SOLVOTRA.Platform.Controller.Web.UI
{
    /// <summary>
    /// 辅助的页面母板页。
    /// </summary>
    public class AjaxPageMaster : MasterPage
    {
        string clientUniqueID;

        /// <summary>
        /// 当前页面的浏览器客户端惟一ID。
        /// </summary>
        public string ClientUniqueID
        {
            get { return clientUniqueID;}
            protected set { clientUniqueID = value; }
        }

        /// <summary>
        /// 获取每个页面Ajax局部区域ID。
        /// </summary>
        public string AjaxContainerID
        {
            // Before Load runs, clientUniqueID is null, so this returns only "_ajaxContainer".
            get { return ClientUniqueID + "_ajaxContainer"; }
        }

        /// <summary>
        /// 「只读」获取当前页面母板的AjaxPageMaster引用对象。
        /// </summary>
        public AjaxPageMaster MasterAjaxContainer
        {
            // Returns null when there is no parent master or when the parent is not an
            // AjaxPageMaster.
            get { return this.Master as AjaxPageMaster; }
        }

        /// <summary>
        /// 「只读」获取当前页面母板的Ajax局部区域ID。
        /// </summary>
        public string MasterAjaxContainerID
        {
            // Reads through MasterAjaxContainer, so it throws NullReferenceException when there is
            // no AjaxPageMaster parent.
            get { return MasterAjaxContainer.AjaxContainerID; }
        }

        /// <summary>
        /// 实例化一个AjaxPageMaster对象。
        /// </summary>
        public AjaxPageMaster()
        {
            Load += delegate
            {
                // Takes the file name of the request path, replaces each dot with an underscore,
                // and adds a dash-free GUID. For example, "/admin/list.aspx" gives "list_aspx_"
                // followed by 32 hex characters. A new GUID is generated on every load.
                clientUniqueID = Path.GetFileName(Page.Request.Path).Replace('.', '_') + "_" + Guid.NewGuid().ToString().Replace("-", "");
            };
        }
    }
}
