using System;
using System.ComponentModel;

namespace SOLVOTRA.ORM.Engine.Common
{
    /// <summary>
    /// 实体数据库模型对象的基类。
    /// </summary>
    public class EntityModelBase : IDisposable
    {
        /// <summary>
        /// The only managed resource released by Dispose(true); the finalizer path leaves it
        /// untouched.
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Guards against running the release steps more than once when Dispose is called
        /// repeatedly.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 初始化一个 SOLVOTRA.ORM.Engine.Common.EntityModelBase 类的新实例。
        /// </summary>
        protected internal EntityModelBase()
        {
        }

        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing">指示是否同时释放托管资源。</param>
        protected void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    component.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        /// <summary>
        /// 用于清理非托管资源的析构函数，再“垃圾回收站”执行垃圾收集的过程中自动回收资源。
        /// </summary>
        ~EntityModelBase()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
    }
}
