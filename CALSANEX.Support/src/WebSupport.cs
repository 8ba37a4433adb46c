using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
	/// <summary>
	/// Formats web addresses.
	/// </summary>
	public static class UriSupport
	{
		/// <summary>
		/// Gives an address a scheme: DefaultHttp adds http:// and DefaultHttps adds https:// where none is given;
		/// SetHttps makes it https whatever it had. An empty address stays empty.
		/// </summary>
		public static string FormatWebUrl(string value, WebUrlFormatType formatType)
		{
			value = StringSupport.CleanString(value);
			if (value.Length == 0) return value;
			bool hasScheme = Regex.IsMatch(value, @"^[a-zA-Z][a-zA-Z0-9+.\-]*://");
			switch (formatType)
			{
				case WebUrlFormatType.SetHttps:
					return "https://" + (hasScheme ? value.Substring(value.IndexOf("://", StringComparison.Ordinal) + 3) : value);
				case WebUrlFormatType.DefaultHttps:
					return hasScheme ? value : "https://" + value;
				default:
					return hasScheme ? value : "http://" + value;
			}
		}
	}

	/// <summary>
	/// Reads HTML as plain text.
	/// </summary>
	public static class HtmlSupport
	{
		/// <summary>
		/// Drops scripts, styles and tags, turns line and block breaks into new lines, and decodes entities.
		/// </summary>
		public static string HtmlToText(string html)
		{
			if (string.IsNullOrEmpty(html)) return string.Empty;
			string text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"<br\s*/?>|</p\s*>|</div\s*>|</li\s*>|</tr\s*>|</h[1-6]\s*>", Environment.NewLine, RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<[^>]*>", string.Empty);
			text = HttpUtility.HtmlDecode(text);
			text = Regex.Replace(text, @"[ \t]+", " ");
			return StringSupport.CleanString(Regex.Replace(text, @"\s*(\r\n|\n)\s*", Environment.NewLine));
		}
	}

	/// <summary>
	/// Writes objects as JSON.
	/// </summary>
	public static class JsonSupport
	{
		/// <summary>
		/// Writes the object's public properties as JSON, leaving out those hidden from XML serialization.
		/// </summary>
		public static string ToJson(object value)
		{
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			serializer.MaxJsonLength = int.MaxValue;
			return serializer.Serialize(ToPlainValue(value));
		}

		private static object ToPlainValue(object value)
		{
			if (value == null || value is string || value.GetType().IsPrimitive || value is decimal || value is DateTime || value is Guid || value is TimeSpan) return value;
			if (value is Enum) return value.ToString();
			if (value is IDictionary)
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				foreach (DictionaryEntry entry in (IDictionary)value) dictionary[Convert.ToString(entry.Key)] = ToPlainValue(entry.Value);
				return dictionary;
			}
			if (value is IEnumerable)
			{
				List<object> list = new List<object>();
				foreach (object item in (IEnumerable)value) list.Add(ToPlainValue(item));
				return list;
			}
			Dictionary<string, object> properties = new Dictionary<string, object>();
			foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
				if (property.IsDefined(typeof(XmlIgnoreAttribute), true) || property.IsDefined(typeof(ScriptIgnoreAttribute), true)) continue;
				properties[property.Name] = ToPlainValue(property.GetValue(value, null));
			}
			return properties;
		}
	}
}
