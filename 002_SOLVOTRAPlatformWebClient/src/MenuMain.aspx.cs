/*
 * Page code-behind whose only logic is Key, which reads the request's "key" value as an integer
 * and falls back to a fixed default.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SOLVOTRA.Platform.Controller.Web.UI;

namespace SOLVOTRA.Platform.WebClient
{
    public partial class MenuMain : AjaxPageBase
    {
        public int Key
        {
            get
            {
                int key = 0;
                string keyStr = Request["key"];
                if (!string.IsNullOrWhiteSpace(keyStr))
                {
                    try
                    {
                        key = Convert.ToInt32(keyStr);
                    }
                    catch
                    {

                    }
                }

                // Missing, blank, non-numeric and zero values all end here. For example, "abc"
                // makes Convert.ToInt32 throw, the catch leaves 0, and Key returns 11.
                if (key == 0)
                {
                    key = 11;
                }

                return key;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
