using System;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// Describes an enum field with a text and a value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumDescriptionAttribute : Attribute
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }

    public static class EnumDescriptionExtensions
    {
        /// <summary>
        /// Returns the <see cref="EnumDescriptionAttribute"/> on the enum field of the value, or null.
        /// </summary>
        public static EnumDescriptionAttribute GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field == null) return null;
            return (EnumDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute));
        }
    }
}
