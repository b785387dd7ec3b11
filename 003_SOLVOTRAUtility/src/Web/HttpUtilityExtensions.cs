using System.Web;
using System.Web.UI;

namespace SOLVOTRA.Utility.Web
{
    /// <summary>
    /// 用于提供 System.Web.HttpResponse 类型的对象的功能使用的扩展方法。
    /// </summary>
    public static class HttpUtilityExtensions
    {
        /// <summary>
        /// 用于输出验图片的扩展方法
        /// </summary>
        /// <param name="response"></param>
        public static void OutputVerifyCodeImage(this HttpResponse response)
        {
        }
    }
}
