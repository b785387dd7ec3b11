using System;
using System.ComponentModel;

namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 提供对对象池（<see cref="Pool"/>）中被容器管理的对象的包装对象的操作的基本方法功能。
    /// 包装对象为包装被对象池管理的对象提供包装功能，包装对象中使用包装对象的标识来模仿被包装对象，
    /// 包装对象使用自身的特性属性来表征被包装对象的相关特性。
    /// </summary>
    /// <typeparam name="T">对象池中被容器管理的对象：PoolObject。</typeparam>
    public abstract class PoolObjectWrapper<T> : IPoolObjectWrapper<T> where T : class
    {
        #region Private Fileds
        /// <summary>
        /// Makes Dispose(bool) run its work once, so the component is released and Object cleared
        /// only on the first call.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// 包装对象的唯一标识。
        /// </summary>
        private Guid guid = Guid.Empty;
        /// <summary>
        /// 被清理的对象先前被使用的时间。
        /// </summary>
        private DateTime lastReused;
        /// <summary>
        /// 被清理的对象先前被释放的时间。
        /// </summary>
        private DateTime lastReleased;
        /// <summary>
        /// 被包装对象本身。
        /// </summary>
        private T obj;
        /// <summary>
        /// 该对象包装对象所隶属的容器本身。
        /// </summary>
        private IPool<T> pool;
        /// <summary>
        /// SOLVOTRA.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt; 类型派生出来的类的实例的专用组件。
        /// </summary>
        private Component component = new Component();
        #endregion Private Fileds


        /// <summary>
        /// 使用一个 SOLVOTRA.Utility.Pooling.Generic.IPool&lt;T&gt; 类型的实例（对象池）和一个类型为 T 的对象
        /// （被对象池管理的对象）来初始化 SOLVOTRA.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="pool">一个实现了 SOLVOTRA.Utility.Pooling.Generic.IPool&lt;T&gt; 接口的对象池对象实例</param>
        /// <param name="obj">一个类型为 T 的对象（该对象将被对象池管理）</param>
        internal PoolObjectWrapper(IPool<T> pool, T obj)
        {
            //生成对象的唯一标示
            this.Guid = Guid.NewGuid();
            this.Pool = pool;
            this.Object = obj;
        }

        /// <summary>
        /// 获取包装的对象的唯一标识。
        /// </summary>
        public virtual Guid Guid
        {
            // New per wrapper, and it identifies the wrapper, not the wrapped object. Pool lookups
            // match on the object itself.
            get
            {
                return this.guid;
            }
            protected set
            {
                this.guid = value;
            }
        }

        /// <summary>
        /// 获取或内部获取对象先前使用的最后时间。
        /// </summary>
        public virtual DateTime LastUsedTime
        {
            get
            {
                return this.lastReused;
            }
            // Stamped by the pool on Pop. ResourceReset moves a busy wrapper back to the free list
            // once this is older than BusiTimeout seconds.
            protected internal set
            {
                this.lastReused = value;
            }
        }

        /// <summary>
        /// 获取或内部获取对象先前释放的最后时间。
        /// </summary>
        public virtual DateTime LastFreeTime
        {
            get
            {
                return this.lastReleased;
            }
            // Stamped by PushWrapper when the wrapper returns to the free list. Recover disposes
            // free wrappers whose stamp is older than FreeTimeout seconds.
            protected internal set
            {
                this.lastReleased = value;
            }
        }

        /// <summary>
        /// 获取被对象池管理对象本身。
        /// </summary>
        public virtual T Object
        {
            get
            {
                return this.obj;
            }
            protected set
            {
                this.obj = value;
            }
        }

        /// <summary>
        /// 获取容器池对象。
        /// </summary>
        public virtual IPool<T> Pool
        {
            get
            {
                return this.pool;
            }
            protected set
            {
                this.pool = value;
            }
        }

        /// <summary>
        /// 将当前对象重新释放到对该对象管理的容器对象池（<see cref="Pool"/>）中。
        /// </summary>
        /// <returns>true 表示释放成功；否则为false</returns>
        public bool Put()
        {
            // Returns false when the object is not currently busy in its pool, for example after
            // ResourceReset has already reclaimed it.
            return this.Pool.Push(this.Object);
        }

        /// <summary>
        /// 执行与释放或重置非托管资源关联的应用程序定义的任务，完成析构。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // 通知垃圾回收机制不再调用终结器（析构函数）
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放由ISIWP.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt;使用的所有资源
        /// </summary>
        /// <param name="disposing">指定是否要释放托管资源，如果要释放托管资源，将会释放ISIWP.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt;使用的 <see cref="System.ComponentModel.Component"/>占用的资源。</param>
        protected void Dispose(bool disposing)
        {
            //防止多次重复释放
            if (!disposed)
            {
                // Only an explicit Dispose releases the component, because on the finalizer path
                // it may already have been finalized.
                if (disposing)
                {
                    //释放由Component占用的资源。
                    component.Dispose();
                }
                // Only the reference is dropped. The wrapped object itself is not disposed here,
                // and Object returns null afterwards.
                Object = null;
                //设置已经释放资源的标识（用于防止重复释放内存资源）。
                disposed = true;
            }
        }

        /// <summary>
        /// 为 SOLVOTRA.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt; 类型实现终结器（析构函数）。
        /// </summary>
        ~PoolObjectWrapper()
        {
            //调用自身的Dispose方法，最终用于调用方法Dispose(bool disposing)，以保证内存资源的顺利释放
            this.Dispose(false);
        }
    }
}
