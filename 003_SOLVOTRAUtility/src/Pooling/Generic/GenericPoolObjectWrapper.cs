namespace SOLVOTRA.Utility.Pooling.Generic
{
    /// <summary>
    /// 提供对对象池（<see cref="Pool"/>）中被容器管理的对象的包装对象的操作的默认功能的实现。
    /// 包装对象为包装被对象池管理的对象提供包装功能，包装对象中使用包装对象的标识来模仿被包装对象，
    /// 包装对象使用自身的特性属性来表征被包装对象的相关特性。
    /// </summary>
    /// <typeparam name="T">对象池中被容器管理的对象：PoolObject。</typeparam>
    public class GenericPoolObjectWrapper<T> : PoolObjectWrapper<T> where T : class
    {
        /// <summary>
        /// 使用一个 SOLVOTRA.Utility.Pooling.Generic.IPool&lt;T&gt; 类型的实例（对象池）和一个类型为 T 的对象（被对象池管理的对象）来初始化 SOLVOTRA.Utility.Pooling.Generic.PoolObjectWrapper&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="pool">一个实现了 SOLVOTRA.Utility.Pooling.Generic.IPool&lt;T&gt; 接口的对象池对象实例</param>
        /// <param name="obj">一个类型为 T 的对象（该对象将被对象池管理）</param>
        internal GenericPoolObjectWrapper(IPool<T> pool, T obj)
            : base(pool, obj)
        {
        }
    }
}
