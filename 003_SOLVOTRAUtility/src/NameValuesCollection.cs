/*
 * Stores NameValues items in list order and finds them by name, returning the first item whose
 * Name exactly equals the given string.
 */
using System;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 表示指定类型对象的名——值数组集合，集合中数量不受限制，但集合中对象的名称需具有唯一性。
    /// </summary>
    public class NameValuesCollection : ObjectCollection<NameValues>
    {
        #region Public Properties
        public virtual NameValues this[string name]
        {
            get
            {
                return this[this.IndexOf(name)];
            }
            set
            {
                // A missing name gives -1 and the list indexer throws ArgumentOutOfRangeException,
                // so this setter can only replace an item that already exists.
                this[this.IndexOf(name)] = value;
            }
        }
        #endregion Public Properties


        #region Methods
        /// <summary>
        /// Virtual, and both the string indexer and Contains call it through this, so an override
        /// here changes how every name lookup in this class resolves.
        /// </summary>
        public virtual int IndexOf(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("传入的参数 name 为空字符串或者为 NULL。");
            }
            var i = -1;
            for (int j = 0; j < this.Count; j++)
            {
                if (this[j].Name == name)
                {
                    i = j;
                    break;
                }
            }
            return i;
        }

        public virtual Boolean Contains(String name)
        {
            return (this.IndexOf(name) != -1 ? true : false);
        }
        #endregion Methods
    }
}
