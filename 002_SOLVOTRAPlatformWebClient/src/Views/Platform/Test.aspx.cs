using System;
using System.Web;
using SOLVOTRA.Utility.Extension;
using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.Platform.Controller.Design.Management;
using SOLVOTRA.Platform.Controller.Packaging.Enumerations;
using CtrlData=SOLVOTRA.Platform.Controller.Web.Data;
using SOLVOTRA.ORM.Entity.Framework;
using SOLVOTRA.ORM.Extensions;
using SOLVOTRA.Utility.Extension.Reflection;
using System.Transactions;
using SOLVOTRA.Utility.Expression;
using SOLVOTRA.ORM.Utility;
using SOLVOTRA.Utility.Json;
using SOLVOTRA.ORM.Design;
using System.Web.UI.HtmlControls;
using SOLVOTRA.Utility.Web;
using SOLVOTRA.Utility.Original;


namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class Test : System.Web.UI.Page
    {

        /// <summary>
        /// Does nothing; unlike most views it derives from Page rather than AjaxPageBase, so it
        /// gets none of that base's behaviour.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
