/*
 * Join escapes each part and joins them with dots; Split scans once, taking any escaped character
 * literally and cutting only at bare dots.
 */
using System.Collections;
using System.Text;

namespace FenlaVio.Library
{
	/// <summary>
	/// Склеивает части полного имени через '.' и разбирает обратно; '.' и '\' внутри частей
	/// экранируются '\', так что Split(Join(parts)) возвращает те же части
	/// </summary>
	public class StringSeparation
	{
		private const char Separator = '.';
		private const char Escape = '\\';

		public static string Join(string[] parts)
		{
			string[] escaped = new string[parts.Length];
			// Backslashes are doubled before dots get escaped, or the escapes just added would be
			// doubled too: a.b becomes a\.b.
			for (int i = 0; i < parts.Length; i++)
				escaped[i] = parts[i].Replace(Escape.ToString(), "" + Escape + Escape).Replace(Separator.ToString(), "" + Escape + Separator);
			return string.Join(Separator.ToString(), escaped);
		}

		public static string[] Split(string joined)
		{
			ArrayList parts = new ArrayList();
			StringBuilder part = new StringBuilder();
			for (int i = 0; i < joined.Length; i++)
			{
				if (joined[i] == Escape && i + 1 < joined.Length)
					part.Append(joined[++i]);
				else if (joined[i] == Separator)
				{
					parts.Add(part.ToString());
					part.Length = 0;
				}
				else
					part.Append(joined[i]);
			}
			// The last part is added after the loop, so an empty string gives one empty part.
			parts.Add(part.ToString());
			return (string[])parts.ToArray(typeof(string));
		}
	}
}
