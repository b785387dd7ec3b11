using System;

namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 表示一组可重用的 T 类型对象。
    /// </summary>
    public interface IPool<T> : IPool where T : class
    {
        T Pop(params object[] parameterValues);
        bool Push(T poolObject);
    }

    /// <summary>
    /// Creates the objects of a pool and counts them.
    /// </summary>
    public interface IPoolObjectBuilder<T> where T : class
    {
        int Count { get; }
        T CreateInstance(params object[] parameterValues);
    }

    /// <summary>
    /// Wraps an object that a pool hands out.
    /// </summary>
    public interface IPoolObjectWrapper<T> : IDisposable where T : class
    {
        Guid Guid { get; }
        DateTime LastUsedTime { get; }
        DateTime LastFreeTime { get; }
        T Object { get; }
        IPool<T> Pool { get; }
        bool Put();
    }
}
