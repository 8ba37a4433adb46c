using System;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Web;

namespace CALSANEX.Support
{
	/// <summary>
	/// Compares, cleans, tests and formats strings.
	/// </summary>
	public static class StringSupport
	{
		#region Comparison

		/// <summary>
		/// Compares two strings ignoring case; null counts as empty.
		/// </summary>
		public static bool Equals(string value1, string value2)
		{
			return Equals(value1, value2, false, true);
		}

		/// <summary>
		/// Compares two strings ignoring case; null counts as empty, and with trim both are trimmed first.
		/// </summary>
		public static bool Equals(string value1, string value2, bool trim)
		{
			return Equals(value1, value2, trim, true);
		}

		public static bool Equals(string value1, string value2, bool trim, bool ignoreCase)
		{
			value1 = CleanString(value1, false, trim);
			value2 = CleanString(value2, false, trim);
			return string.Equals(value1, value2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// Whether value contains the text, ignoring case.
		/// </summary>
		public static bool Contains(string value, string text)
		{
			if (value == null || text == null) return false;
			return value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// Compares two strings for sorting: numbers numerically, dates by date, other texts alphabetically ignoring case.
		/// </summary>
		public static int GetComparisonResult(string value1, string value2)
		{
			decimal number1, number2;
			DateTime date1, date2;
			if (decimal.TryParse(value1, out number1) && decimal.TryParse(value2, out number2)) return number1.CompareTo(number2);
			if (DateTime.TryParse(value1, out date1) && DateTime.TryParse(value2, out date2)) return date1.CompareTo(date2);
			return string.Compare(value1, value2, StringComparison.CurrentCultureIgnoreCase);
		}

		#endregion
		#region Cleaning

		/// <summary>
		/// Returns the value trimmed, null as empty.
		/// </summary>
		public static string CleanString(string value)
		{
			return CleanString(value, false, true);
		}

		/// <summary>
		/// Returns the value, null as empty; with replaceHtml HTML entities are decoded, with trim it is trimmed.
		/// </summary>
		public static string CleanString(string value, bool replaceHtml, bool trim)
		{
			if (value == null) return string.Empty;
			if (replaceHtml) value = HttpUtility.HtmlDecode(value);
			if (trim) value = value.Trim();
			return value;
		}

		/// <summary>
		/// Converts every line break (CR LF, CR, LF) to Environment.NewLine.
		/// </summary>
		public static string StandardizeLineBreaks(string value)
		{
			if (string.IsNullOrEmpty(value)) return string.Empty;
			return Regex.Replace(value, "\r\n|\r|\n", Environment.NewLine);
		}

		public static string RemoveWhitespace(string value)
		{
			if (string.IsNullOrEmpty(value)) return string.Empty;
			return Regex.Replace(value, @"\s+", string.Empty);
		}

		/// <summary>
		/// Replaces every run of whitespace with one space.
		/// </summary>
		public static string CollapseWhitespace(string value)
		{
			if (string.IsNullOrEmpty(value)) return string.Empty;
			return Regex.Replace(value, @"\s+", " ");
		}

		/// <summary>
		/// Replaces every occurrence of oldValue, ignoring case.
		/// </summary>
		public static string Replace(string value, string oldValue, string newValue)
		{
			if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(oldValue)) return value ?? string.Empty;
			return Regex.Replace(value, Regex.Escape(oldValue), (newValue ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Trims the given characters from both ends.
		/// </summary>
		public static string Trim(string value, string trimCharacters)
		{
			return CleanString(value).Trim(trimCharacters.ToCharArray());
		}

		public static string TrimBackslashes(string value)
		{
			return CleanString(value).Trim('\\');
		}

		public static string TrimEndBackslashes(string value)
		{
			return CleanString(value).TrimEnd('\\');
		}

		public static string TrimEndForwardslashes(string value)
		{
			return CleanString(value).TrimEnd('/');
		}

		/// <summary>
		/// Shortens the value to at most maximumLength characters, ending it with "..." when cut.
		/// </summary>
		public static string Truncate(string value, int maximumLength)
		{
			value = value ?? string.Empty;
			if (maximumLength <= 0 || value.Length <= maximumLength) return value;
			if (maximumLength <= 3) return value.Substring(0, maximumLength);
			return value.Substring(0, maximumLength - 3) + "...";
		}

		#endregion
		#region Tests

		public static bool IsGuid(string value)
		{
			Guid guid;
			return Guid.TryParse(CleanString(value), out guid);
		}

		public static bool IsInt32(string value)
		{
			int result;
			return int.TryParse(CleanString(value), out result);
		}

		public static bool IsInt64(string value)
		{
			long result;
			return long.TryParse(CleanString(value), out result);
		}

		public static bool IsDateTime(string value)
		{
			DateTime result;
			return DateTime.TryParse(CleanString(value), out result);
		}

		/// <summary>
		/// Whether the value is an absolute URI.
		/// </summary>
		public static bool IsValidUri(string value)
		{
			Uri uri;
			return Uri.TryCreate(CleanString(value), UriKind.Absolute, out uri);
		}

		public static bool IsValidIPAddress(string value)
		{
			return NetworkSupport.IsValidIPAddress(value);
		}

		public static bool IsValidEmail(string value)
		{
			if (string.IsNullOrWhiteSpace(value)) return false;
			try
			{
				System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(value.Trim());
				return address.Address == value.Trim();
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// Whether the value is a regular expression that compiles.
		/// </summary>
		public static bool IsRegexValid(string value)
		{
			if (value == null) return false;
			try
			{
				new Regex(value);
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		#endregion
		#region Resources and Display

		/// <summary>
		/// Whether the resources hold a text for the value; the key is value.ToString(), such as an enum member name.
		/// </summary>
		public static bool CanResolveString(ResourceManager resourceManager, object value)
		{
			if (resourceManager == null || value == null) return false;
			return !string.IsNullOrEmpty(resourceManager.GetString(value.ToString()));
		}

		/// <summary>
		/// Returns the resource text for the value (key value.ToString()), or value.ToString() when there is none.
		/// </summary>
		public static string ResolveString(ResourceManager resourceManager, object value)
		{
			if (value == null) return string.Empty;
			string key = value.ToString();
			string text = resourceManager == null ? null : resourceManager.GetString(key);
			return string.IsNullOrEmpty(text) ? key : text;
		}

		/// <summary>
		/// Returns the value as text for display: enums by their globalized text, dates, times and numbers in the
		/// current culture, null and DBNull as empty.
		/// </summary>
		public static string GetDisplayValue(object value)
		{
			if (value == null || value is DBNull) return string.Empty;
			if (value is Enum) return EnumSupport.ResolveEnumValue((Enum)value);
			if (value is DateTime) return GetDisplayValue((DateTime)value);
			if (value is TimeSpan) return GetDisplayValue((TimeSpan)value);
			if (value is int) return GetDisplayValue((int)value);
			IFormattable formattable = value as IFormattable;
			if (formattable != null) return formattable.ToString(null, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		public static string GetDisplayValue(DateTime value)
		{
			return value.ToString("g", CultureInfo.CurrentCulture);
		}

		public static string GetDisplayValue(TimeSpan value)
		{
			return TimeSpanSupport.ConvertToString(value);
		}

		public static string GetDisplayValue(int value)
		{
			return value.ToString("N0", CultureInfo.CurrentCulture);
		}

		#endregion
	}
}
