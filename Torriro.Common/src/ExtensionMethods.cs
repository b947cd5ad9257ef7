// ExtensionMethods: the Framework conversions written as calls on the value itself, and numbers
// written with '.' as the decimal separator whatever the culture.
using System;
using System.Globalization;

namespace Torriro.Common
{
	public static class ExtensionMethods
	{
		public static int ToInt(this string text, int defaultValue)
		{
			return Framework.ToInt(text, defaultValue);
		}

		// A value held as text is parsed as text, whatever its static type.
		public static int ToInt<T>(this T value)
		{
			return (value is string) ? Framework.ToInt(value as string) : Framework.ToInt<T>(value);
		}

		public static float ToFloat<T>(this T value)
		{
			return (value is string) ? Framework.ToFloat(value as string) : Framework.ToFloat<T>(value);
		}

		public static double ToDouble<T>(this T value)
		{
			return (value is string) ? Framework.ToDouble(value as string) : Framework.ToDouble<T>(value);
		}

		public static decimal ToDecimal<T>(this T value)
		{
			return (value is string) ? Framework.ToDecimal(value as string) : Framework.ToDecimal<T>(value);
		}

		public static bool ToBoolean<T>(this T value)
		{
			return (value is string) ? Framework.ToBoolean(value as string) : Framework.ToBoolean(value);
		}

		public static Guid ToGuid<T>(this T value)
		{
			return (value is string) ? Framework.ToGuid(value as string) : Framework.ToGuid(value);
		}

		/// <summary>
		/// The number in the given format, or its shortest form, with '.' as the decimal separator.
		/// </summary>
		public static string ToSafeString(this IFormattable value, string format = null)
		{
			return value.ToString(format, CultureInfo.InvariantCulture);
		}
	}
}
