/*
 * Marks an HTTP handler method with the response format it produces and whether that response may
 * be cached. It can be placed on a method more than once and is inherited by overriding methods.
 * Unset properties keep their field defaults: the zero value of ResponseFormat and Cacheable
 * false.
 */
using System;

namespace SOLVOTRA.Platform.Controller.Web.HttpHandler
{
    /// <summary>
    ///  Http处理器处理结果类型委性的特性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method,AllowMultiple=true, Inherited=true)]
    public class HttpHandlerResponseAttribute : Attribute
    {
        ResponseFormat type;
        bool cacheable;

        /// <summary>
        /// 获取或设置，响应的类型。
        /// </summary>
        public ResponseFormat ResponseType
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 获取或设置，是否缓存当前响应。
        /// </summary>
        public bool Cacheable
        {
            get { return cacheable; }
            set { cacheable = value; }
        }
    }
}
