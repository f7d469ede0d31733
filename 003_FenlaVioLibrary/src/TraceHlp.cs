using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace FenlaVio.Library
{
	/// <summary>
	/// Запись в трассу (Trace) исключений, аргументов и вызовов методов
	/// </summary>
	public class TraceHlp
	{
		public static void WriteException(Exception exc)
		{
			Trace.WriteLine(exc.ToString());
		}

		/// <summary>
		/// Writes the values on one line, separated by commas.
		/// </summary>
		public static void WriteArgs(params object[] args)
		{
			Trace.WriteLine(Join(args));
		}

		/// <summary>
		/// Writes the calling method's name, then the values if any: "Type.Method: a, b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteMethod(params object[] args)
		{
			string method = CallerName();
			Trace.WriteLine(args.Length == 0 ? method : method + ": " + Join(args));
		}

		/// <summary>
		/// Writes the calling method's name with the values as its arguments: "Type.Method(a, b)".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteMethodWithArgs(params object[] args)
		{
			Trace.WriteLine(CallerName() + "(" + Join(args) + ")");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static string CallerName()
		{
			MethodBase method = new StackFrame(2).GetMethod();
			return method == null ? "?" : method.DeclaringType.Name + "." + method.Name;
		}

		static string Join(object[] args)
		{
			string[] strs = new string[args.Length];
			for (int i = 0; i < args.Length; i++)
				strs[i] = args[i] == null ? "<null>" : args[i].ToString();
			return string.Join(", ", strs);
		}
	}
}
