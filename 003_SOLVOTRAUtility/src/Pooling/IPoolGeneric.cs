using System;

namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 表示一组可重用的 T 类型对象。
    /// </summary>
    public interface IPool<T> : IPool where T : class
    {
        bool Push(T poolObject);
    }

    /// <summary>
    /// Creates the objects of a pool.
    /// </summary>
    public interface IPoolObjectBuilder<T> where T : class
    {
        T CreateInstance(params object[] parameterValues);
    }

    /// <summary>
    /// Wraps an object that a pool hands out.
    /// </summary>
    public interface IPoolObjectWrapper<T> : IDisposable where T : class
    {
    }
}
