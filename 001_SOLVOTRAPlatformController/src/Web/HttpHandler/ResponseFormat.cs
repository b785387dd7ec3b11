using System.Web;

using SOLVOTRA.Utility;

namespace SOLVOTRA.Platform.Controller.Web.HttpHandler
{
    /// <summary>
    /// 响应的格式枚举
    /// </summary>
    public enum ResponseFormat
    {
        /// <summary>
        /// 纯文本
        /// </summary>
        [EnumDescription(Value = "text/plain")]
        TextPlain = 0,

        /// <summary>
        /// JavaScript脚本
        /// </summary>
        [EnumDescription(Value = "text/javascript")]
        TextJavascript = 1,

        /// <summary>
        /// 图片
        /// </summary>
        [EnumDescription(Value = "image/gif")]
        ImageGif = 2
    }
}
