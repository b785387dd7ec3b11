/*
 * Rebuilds the page head on each load so that the shared stylesheet and script includes sit at the
 * ContentFeatured placeholder. IncludeBrowserFiles copies the head's controls out, clears the
 * head, then re-adds them one by one in their original order. Right after ContentFeatured goes
 * back in, it hands a fixed list of virtual paths to BrowserFileLoader, picking one of two jQuery
 * builds from the request's browser type and version. The order of the calls is the include order,
 * so jQuery comes before the jQuery plugins and the EasyUI core comes before its locale file and
 * extensions. If the head has no placeholder with that ID, nothing is included and the head is
 * only rebuilt as it was.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SOLVOTRA.Utility.Web;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class Generic : System.Web.UI.MasterPage
    {


        /// <summary>
        /// Runs on every request, postbacks included, because nothing here checks IsPostBack.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            IncludeBrowserFiles();

        }

        /// <summary>
        /// 根据浏览器类型加载JS,CSS等文件,为UI等浏览器的拦截器重写
        /// 全部文件放入Generic Head Controlel 中,保持 Css 文件在 javascript 之前
        /// </summary>
        protected void IncludeBrowserFiles()
        {
            // The head's children are copied first because a ControlCollection cannot be changed
            // while a foreach is enumerating it. The copy also keeps the original order for the
            // re-add below. Page.Header is null when the master has no server-side head, so this
            // needs the runat="server" head declared as Head1.
            List<System.Web.UI.Control> controls = new List<System.Web.UI.Control>();
            foreach (System.Web.UI.Control item in this.Page.Header.Controls)
            {
                controls.Add(item);
            }
            // Clearing and then re-adding in sequence matters. Any control the loader appends to
            // the head while ContentFeatured is the last one in it lands directly after that
            // placeholder, ahead of the controls still waiting in the list.
            this.Page.Header.Controls.Clear();

            //CSS  FILE OR JAVASCRIPT FILE
            foreach (System.Web.UI.Control item in controls)
            {
                // Every original control is re-added, ContentFeatured included before its
                // includes, so the original head content keeps its relative order.
                this.Page.Header.Controls.Add(item);
                // Only ContentPlaceHolder controls are tested; literals, links and other head
                // controls simply go back in place.
                if (item is System.Web.UI.WebControls.ContentPlaceHolder)
                {
                    System.Web.UI.WebControls.ContentPlaceHolder content = item as System.Web.UI.WebControls.ContentPlaceHolder;
                    // The ID match is exact and case-sensitive, so renaming the placeholder in the
                    // markup stops every include below without any error.
                    if ("ContentFeatured" == content.ID)
                    {
                        BrowserFileLoader.IncludeCss(this, "~/Resources/Plugins/jquery-easyui-1.3.3/themes/default/easyui.css");
                        BrowserFileLoader.IncludeCss(this, "~/Resources/Plugins/jquery-easyui-1.3.3/themes/icon.css");
                        BrowserFileLoader.IncludeCss(this, "~/Resources/Styles/easyui-icons.css");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/util.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/JSON-js-master/json2.js");   //新增JSON处理方法
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/ckeditor/ckeditor.js");
                        System.Web.HttpBrowserCapabilities browser = this.Request.Browser;
                        // Both tests must pass: Type must contain "ie" in any case, and
                        // MajorVersion must be below 9. For Type "IE8" with MajorVersion 8, the
                        // 1.9.1 build is chosen. For "IE10" with 10, or for an empty or whitespace
                        // Type, the test fails and 2.0.0 is used.
                        if (!string.IsNullOrWhiteSpace(browser.Type) && browser.Type.IndexOf("ie", StringComparison.CurrentCultureIgnoreCase) > -1 && browser.MajorVersion < 9)
                        {
                            BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/jquery/jquery-1.9.1.js");
                        }
                        else
                        {
                            BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/jquery/jquery-2.0.0.js");
                        }


                        //以下为公共类库文件(Common)
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery.extensions.js");
                        //EasyUI：1
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/jquery-easyui-1.3.3/jquery.easyui.min.js");
                        //EasyUI：2
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/jquery-easyui-1.3.3/locale/easyui-lang-zh_CN.js");
                        //jquery-easyui-plugins：1
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-portal/jquery.portal.js");
                        BrowserFileLoader.IncludeCss(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-portal/portal.css");
                        //jquery-easyui-plugins：2
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-my97/jquery.my97.js");
                        //jquery-easyui-plugins：3
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-desktop/jquery.deskapp.js");
                        //jquery-easyui-plugins：4
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-fullcalendar/jquery.fullcalendar.js");
                        //jquery-easyui-plugins：5
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jquery-easyui-plugins/jquery-easyui-ckeditor/jquery.ckeditor.js");
                        //jquery-easyui-plugins：6
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Plugins/uploadify/jquery.uploadify.min.js");
                        BrowserFileLoader.IncludeCss(this, "~/Resources/Plugins/uploadify/uploadify.css");

                        // These extension scripts come after the EasyUI core and locale includes
                        // above. Since the call order is the include order, moving one of them
                        // higher changes what is already loaded when it runs.
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.form.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.menu.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.panel.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.window.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.dialog.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.datagrid.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.tree.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.combobox.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.tabs.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.combo.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.searchbox.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/exceldc.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Common/jeasyui.extensions.gridselector.js");

                        //以下为平台服务共用的类库文件（Platform）
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Platform/jeasyui.platform.ui.js");

                        // Platform scripts are included last, after every Common script and EasyUI
                        // extension.
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Platform/Common/converter.js");
                        BrowserFileLoader.IncludeJavaScript(this, "~/Resources/Scripts/Platform/Common/comlib.js");

                    }
                }
            }
        }

    }
}
