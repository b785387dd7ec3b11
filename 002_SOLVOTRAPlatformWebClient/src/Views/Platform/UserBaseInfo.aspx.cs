/*
 * AjaxPageBase subclass with an empty Page_Load, so loading it runs no code defined in this class.
 */
using System;
using System.Web;

using SOLVOTRA.Platform.Controller.Web.UI;
using SOLVOTRA.ORM.Extensions;
using System.Transactions;

namespace SOLVOTRA.Platform.WebClient.Views.Platform
{
    public partial class UserBaseInfo : AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
