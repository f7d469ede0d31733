using System;
using System.Reflection;

namespace FenlaVio.Library
{
	/// <summary>
	/// Помечает поле, которое владелец освобождает в Disposer.DisposeAllFields
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class UsingAttribute : Attribute
	{
	}

	public class Disposer
	{
		/// <summary>
		/// Disposes every field of obj (its own and its base classes') marked [Using] that holds
		/// an IDisposable.
		/// </summary>
		public static void DisposeAllFields(object obj)
		{
			for (Type type = obj.GetType(); type != null; type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (field.IsDefined(typeof(UsingAttribute), false))
						(field.GetValue(obj) as IDisposable)?.Dispose();
		}
	}
}
