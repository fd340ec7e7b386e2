/*
 * Turns an enum value into its member name, optionally lowercasing the first character, e.g.
 * JavaMethodName.OnPause becomes onPause.
 */
using System;

namespace JaldeTro.Unity
{
	public static class JaldeTroUtility
	{
		public static string GetEnumValueString<T>(object enumValue, bool firstCharConvertToLower = true)
		{
			var result = Enum.GetName(typeof(T), enumValue);
			
			if (firstCharConvertToLower)
			{
				var prefix = result.Substring(0, 1).ToLower();
				return prefix + result.Substring(1, result.Length-1);
			}
			
			return result;
		}
	}
	
}
