using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 表示由平台程序集运行时发生错误。一个关于平台异常和其派生类更详细的列表，
    /// 请参考当前派生类文档的“类层次结构”小节。
    /// </summary>
    [ComDefaultInterface(typeof(_Exception))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable()]
    public class PlatformException : ApplicationException
    {
        /// <summary>
        /// 表示当前异常的键。
        /// </summary>
        protected int key;

        /// <summary>
        /// 初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        public PlatformException()
            : base()
        {
        }

        /// <summary>
        /// 利用指定的关于异常的键初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        /// <param name="key">一个int型的值，将该值赋予属性ISIWP.Utility.PlatformException.Key，
        /// 它表示该异常实例的键。</param>
        public PlatformException(int key)
            : this()
        {
            // Key defaults to 0. Each constructor taking a key first chains to the matching base
            // constructor, then sets Key as the only extra state.
            this.Key = key;
        }

        /// <summary>
        /// 用指定的错误消息初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        /// <param name="message">描述错误的消息。调用方必须确定此字符串的本地化状况。</param>
        public PlatformException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// 用指定的错误消息初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        /// <param name="message">描述错误的消息。调用方必须确定此字符串的本地化状况。</param>
        /// <param name="key">一个int型的值，将该值赋予属性ISIWP.Utility.PlatformException.Key，
        /// 它表示该异常实例的键。</param>
        public PlatformException(string message, int key)
            : this(message)
        {
            // The message is stored by the base constructor, and Key is set afterwards.
            this.Key = key;
        }

        /// <summary>
        /// 用序列化数据初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        /// <param name="info">存有有关所引发异常的序列化对象数据的
        /// System.Runtime.Serialization.SerializationInfo。</param>
        /// <param name="context">包含有关源或目标的上下文信息的
        /// System.Runtime.Serialization.StreamingContext。</param>
        [SecuritySafeCritical]
        public PlatformException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// 用指定的错误消息和对序列化数据初始化 SOLVOTRA.Utility.PlatformException 类的新实例。
        /// </summary>
        /// <param name="info">存有有关所引发异常的序列化对象数据的
        /// System.Runtime.Serialization.SerializationInfo。</param>
        /// <param name="context">包含有关源或目标的上下文信息的
        /// System.Runtime.Serialization.StreamingContext。</param>
        /// <param name="key">一个int型的值，将该值赋予属性ISIWP.Utility.PlatformException.Key，
        /// 它表示该异常实例的键。</param>
        [SecuritySafeCritical]
        public PlatformException(SerializationInfo info, StreamingContext context, int key)
            : this(info, context)
        {
            // Key comes from the argument, not from info. This class adds nothing to the
            // serialized data, so the (info, context) constructor alone leaves Key at 0.
            this.Key = key;
        }

        /// <summary>
        /// 用指定的错误消息和内部异常的引用初始化 SOLVOTRA.Utility.PlatformException
        /// 类的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        /// <param name="innerException">导致当前异常的异常；如果未指定内部异常，则是一个 null 引
        /// 用（在 Visual Basic 中为 Nothing）。</param>
        public PlatformException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// 用指定的错误消息和内部异常的引用初始化 SOLVOTRA.Utility.PlatformException
        /// 类的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        /// <param name="innerException">导致当前异常的异常；如果未指定内部异常，则是一个 null 引
        /// 用（在 Visual Basic 中为 Nothing）。</param>
        /// <param name="key">一个int型的值，将该值赋予属性ISIWP.Utility.PlatformException.Key，
        /// 它表示该异常实例的键。</param>
        public PlatformException(string message, Exception innerException, int key)
            : this(message, innerException)
        {
            this.Key = key;
        }

        /// <summary>
        /// 获取或设置当前异常的键。
        /// </summary>
        public int Key
        {
            get
            {
                return this.key;
            }
            // Key is public and writable, so a handler can change it after the exception has been
            // thrown.
            set
            {
                this.key = value;
            }
        }
    }
}
