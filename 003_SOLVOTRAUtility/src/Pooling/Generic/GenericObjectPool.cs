namespace SOLVOTRA.Utility.Pooling.Generic
{
    /// <summary>
    /// 表示一组可重用的对象（泛型）。
    /// </summary>
    /// <typeparam name="T">对象池中被容器管理的对象类型：PoolObject。</typeparam>
    public class GenericObjectPool<T> : Pool<T> where T : class
    {
        /// <summary>
        /// 初始化 SOLVOTRA.Utility.Pooling.Generic.GenericObjectPool&lt;T&gt; 类的新实例。
        /// </summary>
        public GenericObjectPool()
            : base(new GenericObjectBuilder<T>())
        {
        }

        /// <summary>
        /// 用指定的对象构建方法来初始化 SOLVOTRA.Utility.Pooling.Generic.GenericObjectPool&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="objectCreator">用于创建指定类型的新对象实例的方法。</param>
        public GenericObjectPool(Pool<T>.ObjectCreator objectCreator)
            : base(objectCreator)
        {
        }

        /// <summary>
        /// 用指定的对象构建对象来初始化 SOLVOTRA.Utility.Pooling.Generic.GenericObjectPool&lt;T&gt; 类的新实例。
        /// </summary>
        /// <param name="objectBuilder">一个实现了 SOLVOTRA.Utility.Pooling.Generic.IPoolObjectBuilder&lt;T&gt;
        /// 接口的对象实例，用于创建指定类型的新对象实例。</param>
        public GenericObjectPool(ObjectBuilder<T> objectBuilder)
            : base(objectBuilder)
        {
        }

        /// <summary>
        /// 当在在派生类中被重写时，创建一个用于包装指定对象的对象包装对象。
        /// </summary>
        /// <param name="obj">被创建的包装对象包装的对象。</param>
        /// <returns>创建完成的对象包装对象。</returns>
        protected override PoolObjectWrapper<T> CreatePoolObjectWrapper(T obj)
        {
            // Called from the base constructor through Initialize, before any derived constructor
            // body runs, so it may depend only on its arguments. The default constructor uses the
            // reflection builder, so T then needs a public parameterless constructor for the
            // initial objects.
            return new GenericPoolObjectWrapper<T>(this, obj);
        }
    }
}
