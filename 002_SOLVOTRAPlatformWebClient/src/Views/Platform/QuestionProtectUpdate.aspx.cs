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

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class QuestionProtectUpdate : AjaxPageBase
    {
        /// <summary>
        /// Does nothing on the server; the page relies on AjaxPageBase and client-side script for
        /// its behaviour.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
