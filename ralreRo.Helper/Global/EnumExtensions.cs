using System;
using System.ComponentModel;
using System.Reflection;

namespace ralreRo.Helper.Global
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the member's [Description], else its name (or the number for a value with
        /// no member).
        /// </summary>
        public static string ToDescriptionString(this Enum value)
        {
            DescriptionAttribute? attribute = value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
