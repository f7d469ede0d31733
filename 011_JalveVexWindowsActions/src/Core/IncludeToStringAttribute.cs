using System;
using System.Reflection;
using System.Text;

namespace JalveVex.Core
{
	/// <summary>
	/// Marks the properties that ObjectToString writes out, as in
	/// "Action: Text=&amp;Open, Enabled=True, Checked=False, Visible=True".
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IncludeToStringAttribute : Attribute
	{
		public static string ObjectToString(object value)
		{
			StringBuilder result = new StringBuilder(value.GetType().Name).Append(':');
			PropertyInfo[] properties = value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			// Declaration order, so the marked properties read as the class lists them.
			Array.Sort(properties, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
			string separator = " ";
			foreach (PropertyInfo property in properties)
				if (property.IsDefined(typeof(IncludeToStringAttribute), true))
				{
					result.Append(separator).Append(property.Name).Append('=').Append(property.GetValue(value, null));
					separator = ", ";
				}
			return result.ToString();
		}
	}
}
