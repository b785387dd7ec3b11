using System;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 名称——值对集合中具体对象的表示形式<see cref="NameValue"/>。
    /// </summary>
    public class NameObject
    {
        /// <summary>
        /// 对象的构造函数。
        /// </summary>
        public NameObject()
        {
        }

        /// <summary>
        /// 利用一个名称参数对对象进行初始化。
        /// </summary>
        public NameObject(String name)
            : this()
        {
            // Constructors chain copy -> (name, value) -> name -> default, and each sets only its
            // own property.
            this.Name = name;
        }

        /// <summary>
        /// 利用一个名称参数对和一个值参数对对象进行初始化。
        /// </summary>
        public NameObject(String name, Object value)
            : this(name)
        {
            this.Value = value;
        }

        /// <summary>
        /// 利用一个名称值对参数对对象进行初始化。
        /// </summary>
        /// <param name="nameObject"></param>
        public NameObject(NameObject nameObject)
            : this(nameObject.Name, nameObject.Value)
        {
        }


        /// <summary>
        /// 获取或设置每个参数的名称。
        /// </summary>
        public virtual string Name
        {
            // The copy constructor copies the Value reference, not the object it points to.
            // NameObjectCollection matches Name with a case-sensitive ordinal comparison.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置每个参数具体名称的值（使用名称参数对中的名称）。
        /// </summary>
        public virtual object Value
        {
            get;
            set;
        }
    }
}
