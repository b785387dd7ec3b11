using System;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 名称——值对中具体对象的表示形式，名称和值均为字符串。
    /// </summary>
    public class NameValue
    {
        /// <summary>
        /// 对象的构造函数。
        /// </summary>
        public NameValue()
        {
        }

        /// <summary>
        /// 利用一个名称参数对对象进行初始化。
        /// </summary>
        public NameValue(String name)
            : this()
        {
            // Same chaining as NameObject. The copy constructor copies both strings from the
            // source.
            this.Name = name;
        }

        /// <summary>
        /// 利用一个名称参数和一个值参数对对象进行初始化。
        /// </summary>
        public NameValue(String name, String value)
            : this(name)
        {
            this.Value = value;
        }

        /// <summary>
        /// 利用另一个名称值对对象进行初始化。
        /// </summary>
        public NameValue(NameValue nameValue)
            : this(nameValue.Name, nameValue.Value)
        {
        }


        /// <summary>
        /// 获取或设置名称。
        /// </summary>
        public string Name
        {
            // Unlike in NameObject, Name and Value are not virtual. NameValueCollection finds
            // items by exact, case-sensitive Name.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置名称对应的值。
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }
}
