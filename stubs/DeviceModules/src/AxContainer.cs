// Stands in for the ActiveX container that AxHost has on Windows (Mono has none, so an Ax wrapper
// never gets its control). Given an AxHost wrapper it creates the stand-in module registered in this
// assembly for the wrapper's CLSID (a class carrying that Guid, as an interop coclass does) and
// attaches it the way AxHost does when its handle is created: the instance GetOcx returns, then the
// wrapper's AttachInterfaces, then the event sink. The sink is made as the wrapper's CreateSink
// makes it (its multicaster, given the wrapper) but without CreateSink itself: Mono's
// ConnectionPointCookie throws, also from its finalizer, which ends the process. Each method of the
// module's source interface (ComSourceInterfaces) is connected to the module's event of the same
// name, as COM connection points do for a .NET class.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DeviceModules
{
	public static class AxContainer
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Attaches a module to each Ax wrapper the owner holds in its fields, or holds as
		/// controls of a form in its fields (a device's helper dialog). Returns how many were attached.</summary>
		public static int AttachControls(object owner)
		{
			int attached = 0;
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
					if (field.GetValue(owner) is Control)
						attached += AttachTree((Control)field.GetValue(owner));
			return attached;
		}

		static int AttachTree(Control control)
		{
			int attached = control is AxHost && ((AxHost)control).GetOcx() == null ? Attach((AxHost)control) : 0;
			foreach (Control child in control.Controls)
				attached += AttachTree(child);
			return attached;
		}

		/// <summary>Creates the module for the wrapper's CLSID and attaches it; throws when this
		/// assembly holds no module for that CLSID.</summary>
		public static int Attach(AxHost wrapper)
		{
			AxHost.ClsidAttribute clsid = (AxHost.ClsidAttribute)Attribute.GetCustomAttribute(wrapper.GetType(), typeof(AxHost.ClsidAttribute));
			Guid id = new Guid(clsid.Value);
			Type moduleType = null;
			foreach (Type type in typeof(AxContainer).Assembly.GetTypes())
				if (type.IsClass && type.IsDefined(typeof(GuidAttribute), false) && type.GUID == id)
					moduleType = type;
			if (moduleType == null)
				throw new COMException("Class not registered: " + clsid.Value, unchecked((int)0x80040154));
			object module = Activator.CreateInstance(moduleType);

			typeof(AxHost).GetField("instance", Members).SetValue(wrapper, module);
			typeof(AxHost).GetMethod("AttachInterfaces", Members).Invoke(wrapper, null);
			ComSourceInterfacesAttribute source = (ComSourceInterfacesAttribute)Attribute.GetCustomAttribute(moduleType, typeof(ComSourceInterfacesAttribute));
			if (source != null)
				Advise(wrapper, module, moduleType.Assembly.GetType(source.Value.Split('\0')[0], true));
			return 1;
		}

		/// <summary>The sink goes to the wrapper's field whose type implements the source interface.</summary>
		static void Advise(AxHost wrapper, object module, Type events)
		{
			for (Type type = wrapper.GetType(); type != typeof(AxHost); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
				{
					if (!events.IsAssignableFrom(field.FieldType))
						continue;
					object sink = Activator.CreateInstance(field.FieldType, wrapper);
					field.SetValue(wrapper, sink);
					foreach (MethodInfo method in events.GetMethods())
					{
						EventInfo e = module.GetType().GetEvent(method.Name);
						if (e != null)
							e.AddEventHandler(module, Delegate.CreateDelegate(e.EventHandlerType, sink, method));
					}
				}
		}
	}
}
