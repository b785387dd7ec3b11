/*
 * Defines the ORM's exception type, whose constructors all forward their arguments unchanged to
 * PlatformException, including the Int32 key overloads.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.Serialization;
using SOLVOTRA.Utility;

namespace SOLVOTRA.ORM
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_Exception))]
    public class PlatformORMException : PlatformException
    {
        public PlatformORMException()
            : base() { }

        public PlatformORMException(String message)
            : base(message) { }

        /// <summary>
        /// Overloads taking key pass it to PlatformException untouched, and this class adds no
        /// handling of its own.
        /// </summary>
        public PlatformORMException(Int32 key)
            : base(key) { }

        public PlatformORMException(String message, Int32 key)
            : base(message,key) { }

        /// <summary>
        /// The serialization constructor lets a PlatformORMException be rebuilt when a serialized
        /// instance is deserialized, which the Serializable attribute relies on.
        /// </summary>
        public PlatformORMException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        [SecuritySafeCritical]
        public PlatformORMException(SerializationInfo info, StreamingContext context, Int32 key)
            : base(info, context, key) { }

        [SecuritySafeCritical]
        public PlatformORMException(String message, Exception innerException)
            : base(message, innerException) { }

        public PlatformORMException(String message, Exception innerException, Int32 key)
            : base(message, innerException, key) { }
    }
}
