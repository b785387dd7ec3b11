/*
 * Non-generic pool contract: disposable, with a per-pool identifier and the type of object it
 * manages.
 */
using System;

namespace SOLVOTRA.Utility.Pooling
{
    /// <summary>
    /// 表示一组可重用的对象（非泛型）。
    /// </summary>
    public interface IPool : IDisposable
    {
        #region Properties
        Guid Guid { get; }
        Type PoolObjectType { get; }
        #endregion Properties
    }
}
