/*
 * Page code-behind whose helpers read paging, sort and search values from the posted form and turn
 * the search pair into a SQL filter string. That filter always starts with "1=1" and gains at most
 * one charindex condition.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Text;

namespace SOLVOTRA.Platform.WebClient.Testing.Upload
{
    public partial class UploadPanel : Controller.Web.UI.AjaxPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string strVal = "";
            if (Request.Form["action"] != "")
            {
                strVal = Request.Form["action"];
            }
        }

        private string GetWhere()
        {
            // Starting from "1=1" lets a condition be appended with " and " whether or not another
            // came before it.
            StringBuilder sbWhere = new StringBuilder("1=1");

            // A missing field stays null here, and that null skips the filter below; an empty
            // field becomes an empty string.
            string searchType = Request.Form["search_type"] != "" ? Request.Form["search_type"] : string.Empty;
            string searchValue = Request.Form["search_value"] != "" ? Request.Form["search_value"] : string.Empty;

            // search_type is inserted as a column name, so it must be word characters only, and
            // single quotes in the value are doubled. For example, Name and O'Neil give 1=1 and
            // charindex('O''Neil',Name)>0.
            if (searchType != null && searchValue != null && Regex.IsMatch(searchType, @"^\w+$"))
            {
                sbWhere.AppendFormat(" and charindex('{0}',{1})>0", searchValue.Replace("'", "''"), searchType);
            }

            return sbWhere.ToString();
        }

        private void QueryData()
        {
            // Convert.ToInt32 turns a missing field into 0, which the page check below treats as
            // no page; non-numeric text throws instead.
            int page = Request.Form["page"] != "" ? Convert.ToInt32(Request.Form["page"]) : 0;
            int rows = Request.Form["rows"] != "" ? Convert.ToInt32(Request.Form["rows"]) : 0;
            string sortCol = Request.Form["sort"] != "" ? Request.Form["sort"] : "";
            string order = Request.Form["order"] != "" ? Request.Form["order"] : "";

            if (page < 1) return;
            // Removes every "JSON_" occurrence from the sort column name, e.g. JSON_Name becomes
            // Name.
            string sort = sortCol.Replace("JSON_", "");
            string where = this.GetWhere();
            Response.End();
        }

        private void QueryOneData()
        {
        }

        private void UpdateData()
        {
        }

        private void DelData()
        {
        }
    }
}
