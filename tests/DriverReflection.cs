using System;
using System.Collections;
using System.Reflection;
using InSAT.MasterOpc.Common;

namespace Tests
{
	/// <summary>
	/// What the driver tests read of a driver's inside, where the host sees nothing: fields and
	/// methods by name, and the groups of devices that share a port after Start.
	/// </summary>
	static class DriverReflection
	{
		public static object Field(object target, string name)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
					return field.GetValue(target);
			}
			throw new MissingFieldException(target.GetType().Name, name);
		}

		public static object Call(object target, string name, params object[] args)
		{
			foreach (MethodInfo method in target.GetType().GetMethods())
				if (method.Name == name && method.GetParameters().Length == args.Length
					&& (args.Length == 0 || method.GetParameters()[0].ParameterType == args[0].GetType()))
					return method.Invoke(target, args);
			throw new MissingMethodException(target.GetType().Name, name);
		}

		/// <summary>A refusal of the driver's: its own UserException, which a host's catch can tell apart.</summary>
		public static Exception Refused(Action call)
		{
			Exception refusal = Xunit.Assert.ThrowsAny<Exception>(call);
			Xunit.Assert.Equal("Torleria.Opc.UserException", refusal.GetType().FullName);
			return refusal;
		}

		/// <summary>Each port group of the started driver, its devices named by their letters.</summary>
		public static string[] PortGroups(IDriver driver, Hashtable letters)
		{
			object groups = Field(driver, "_SameCommDevArray");
			string[] names = new string[(int)Call(groups, "GetCount")];
			for (int i = 0; i < names.Length; i++)
			{
				object group = Call(groups, "GetAt", i);
				for (int j = 0; j < (int)Call(group, "GetCount"); j++)
					names[i] += letters[Call(group, "GetAt", j)];
			}
			return names;
		}
	}
}
