/*
 * Enum helpers that give a value's underlying number, or that number as a decimal string; a
 * non-enum type raises ArgumentException.
 */
namespace ralreRo.Rest.Client.Helpers
{
    internal static class EnumExtensions
    {
        public static string ToStringValue<T>(this T source) where T : struct, IConvertible
           => source.ToInt().ToString();

        public static int ToInt<T>(this T source) where T : IConvertible
        {
            if (!typeof(T).IsEnum)
                throw new ArgumentException("T must be an enumerated type");
            return (int)(object)source;
        }
    }
}
