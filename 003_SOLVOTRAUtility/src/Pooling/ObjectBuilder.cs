namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 提供对族对象的处理操作。
    /// </summary>
    public abstract class ObjectBuilder<T> : IPoolObjectBuilder<T> where T : class
    {
        private int count = 0;

        /// <summary>
        /// 使用指定参数的构造函数创建并实例化类型为 T 的族对象。
        /// </summary>
        /// <param name="parameterValues">用于构造函数调用的参数值。此数组的元素数量、次序和类型必须与构造函数的参数匹配。</param>
        /// <returns>实例化的族对象。</returns>
        protected abstract T CreateNewInstance(params object[] parameterValues);

        /// <summary>
        /// 获取已经实例化的对象的数量。
        /// </summary>
        public virtual int Count
        {
            get
            {
                return count;
            }
            protected set
            {
                count = value;
            }
        }

        /// <summary>
        /// 使用指定参数的构造函数创建并实例化类型为 T 的族对象。
        /// </summary>
        /// <param name="parameterValues">用于构造函数调用的参数值。此数组的元素数量、次序和类型必须与构造函数的参数匹配。</param>
        /// <returns>实例化的族对象。</returns>
        public virtual T CreateInstance(params object[] parameterValues)
        {
            // Count rises before CreateNewInstance runs, so a call that throws is still counted.
            // It is never lowered when objects are discarded.
            this.Count += 1;
            return CreateNewInstance(parameterValues);
        }
    }
}
