// ExtensionMethods: the Framework conversions written as calls on the value itself, and numbers
// written with '.' as the decimal separator whatever the culture.
using System;
using System.Globalization;

namespace Torriro.Common
{
	public static class ExtensionMethods
	{
		public static int ToInt(this string text)
		{
			return Framework.ToInt(text);
		}

		public static int ToInt(this string text, int defaultValue)
		{
			return Framework.ToInt(text, defaultValue);
		}

		public static int ToInt(this object value)
		{
			return (value is string) ? Framework.ToInt((string)value) : Framework.ToInt<object>(value);
		}

		public static float ToFloat(this object value)
		{
			return (value is string) ? Framework.ToFloat((string)value) : Framework.ToFloat<object>(value);
		}

		public static double ToDouble(this object value)
		{
			return (value is string) ? Framework.ToDouble((string)value) : Framework.ToDouble<object>(value);
		}

		public static decimal ToDecimal(this object value)
		{
			return (value is string) ? Framework.ToDecimal((string)value) : Framework.ToDecimal<object>(value);
		}

		public static bool ToBoolean(this object value)
		{
			return (value is string) ? Framework.ToBoolean((string)value) : Framework.ToBoolean(value);
		}

		public static Guid ToGuid(this object value)
		{
			return (value is string) ? Framework.ToGuid((string)value) : Framework.ToGuid(value);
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
