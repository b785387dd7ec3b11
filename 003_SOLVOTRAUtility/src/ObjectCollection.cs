/*
 * Generic base for the name-keyed collections; it adds nothing to List<T> except being abstract.
 */
using System.Collections.Generic;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 提供基于泛型值类型<see cref="List&lt;T&gt;"/>的面向对象集合的功能的基类。
    /// </summary>
    /// <typeparam name="T">泛型类型参数</typeparam>
    public abstract class ObjectCollection<T> : List<T>
    {
        protected ObjectCollection()
        {
        }
    }
}
