/*
 * Test grid web service. Its LoadGridData ignores pageIndex, pageSize and orderby, makes no
 * controller call, and returns string.Empty for every request.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;

using System.ComponentModel;

using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.WebClient.Testing
{
    /// <summary>
    /// TestGridService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class TestGridService : System.Web.Services.WebService
    {
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LoadGridData(int pageIndex, int pageSize, string orderby)
        {
            return string.Empty;
        }

    }
}
