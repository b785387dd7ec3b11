/*
 * Base HTTP handler that keeps the request context and exposes the request's combined parameters.
 * Its ProcessRequest stores the context, then writes every parameter name and value to the
 * console.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.SessionState;

namespace SOLVOTRA.Platform.Controller.Web.HttpHandler
{
    /// <summary>
    /// AJAX的基类
    /// </summary>
    public class GenericHttpHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {
        /// <summary>
        /// 请求参数集合
        /// </summary>
        public NameValueCollection Parameters
        {
            get
            {
                // Request.Params merges query string, form, cookie and server variables. Context
                // is set only inside ProcessRequest, so reading this property earlier throws
                // NullReferenceException.
                return Context.Request.Params;
            }
        }

        #region IHttpHandler Members

        /// <summary>
        /// HTTP请求上下文
        /// </summary>
        public HttpContext Context { get; private set; }

        /// <summary>
        /// 处理器是否可复用
        /// </summary>
        public virtual bool IsReusable { get; protected set; }
        
        /// <summary>
        /// 处理请求
        /// </summary>
        /// <param name="context">请求上下文</param>
        public void ProcessRequest(HttpContext context)
        {
            Context = context;

            for (int i = 0; i < Parameters.Count; i++)
            {
                Console.WriteLine("Key: " + Parameters.GetKey(i) + ", Value: " + Parameters[i]);
            }
        }

        #endregion
    }
}
