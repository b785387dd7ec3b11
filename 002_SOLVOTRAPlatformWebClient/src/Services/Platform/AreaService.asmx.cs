/*
 * Serves lookup lists that chain from country to province to city, plus a list of nations. Each
 * method asks PlatformControllerContext.Current.AreaController and returns its result serialized
 * to JSON. No method here enables session state.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Controller;
using System.Web.Script.Services;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Platform.Data;
using System.Web.Script.Serialization;

namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class AreaService : System.Web.Services.WebService
    {
        /// <summary>
        /// Takes no filter, so the whole country list is serialized on every call.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllCountry()
        {
            return PlatformControllerContext.Current.AreaController.GetAllCountry().ToJson();
        }


        /// <summary>
        /// 根据国家Key查询省份信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetProvinceByCountry(string key)
        {
            // The country key is received as a string and handed over unchanged; matching it to a
            // country is up to the controller.
            return PlatformControllerContext.Current.AreaController.GetProvinceByCountry(key).ToJson();
        }


        /// <summary>
        /// 根据省份Key查询城市信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCityByProvince(string key)
        {
            // Same pattern one level down: a province key as a string, returning that province's
            // cities as JSON.
            return PlatformControllerContext.Current.AreaController.GetCityByProvince(key).ToJson();
        }


        /// <summary>
        /// 获取所有的民族
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAllNation()
        {
            // Like GetAllCountry, this is unfiltered and rebuilt on each request.
            return PlatformControllerContext.Current.AreaController.GetAllNation().ToJson();
        }
    }

}
