// Stand-in for the Boo language runtime (Boo.Lang.Runtime.RuntimeServices), which the scripts' compiler called
// for untyped operations. No package serves it: this is a plain replacement, written from its callers in src/.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static string Text(object value)
		{
			return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Joins two values as text; null counts as empty.</summary>
		public static string op_Addition(object lhs, object rhs) { return Text(lhs) + Text(rhs); }

		static bool IsNumber(object value)
		{
			return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
				|| value is long || value is ulong || value is float || value is double || value is decimal;
		}

		/// <summary>Numbers compare by value whatever their type; anything else by Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return Equals(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			return Text(value);
		}
	}
}
