using System.Linq;
using System.Collections.Generic;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 包括名字和值的实体类，通常用于作为列表进行统计分布
    /// </summary>
    public class NameValues
    {
        /// <summary>
        /// 初始化 NameValues 类的新实例
        /// </summary>
        public NameValues() { }
        /// <summary>
        /// 用指定的名称初始化 NameValues 类的新实例
        /// </summary>
        /// <param name="name">名称</param>
        public NameValues(string name) : this()
        {
            this.Name = name;
        }
        /// <summary>
        /// 用指定的名称和相应的值集合初始化 NameValues 类的新实例
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="values">相应的值集合</param>
        public NameValues(string name, List<string> values) : this(name)
        {
            // Keeps the caller's list reference; later changes to that list show through Values.
            this.Values = values;
        }

        /// <summary>
        /// 用指定的名称和相应的数组初始化 NameValues 类的新实例
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="values">相应的数组</param>
        public NameValues(string name, params string[] values)
            : this(name)
        {
            // The array is copied into a new list; an explicit null array makes ToList throw.
            this.Values = values.ToList();
        }

        /// <summary>
        /// 使用现有的 NameValues 对象初始化 NameValues 类的新实例
        /// </summary>
        /// <param name="nameValues">NameValues 对象</param>
        public NameValues(NameValues nameValues) : this(nameValues.Name, nameValues.Values) { }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get { return name; } set { name = value; } }
        private List<string> values;
        /// <summary>
        /// 值集合
        /// </summary>
        public List<string> Values { get { return values; } set { values = value; } }
    }
}
