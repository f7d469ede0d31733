/*
 * Wraps an arbitrary object so a TypeDescriptor consumer such as a property grid sees a hand-built
 * set of property descriptors instead of the object's own. The base wrapper answers every
 * ICustomTypeDescriptor query from _propsCollection, and subclasses fill that collection in the
 * CreatePropsCollection override, which the base constructor calls. The descriptor classes re-wrap
 * child properties so a read-only or options setting carries into nested objects. One of them maps
 * each key of a hashtable-valued property to a property of its own.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenlaVio.Library
{
	[TypeConverter(typeof(ExtendedConverter))]
	public class PropDispNameWrapperBase:ICustomTypeDescriptor,ITypeDescriptorWrapper
	{	
		protected object _obj;	
		protected PropertyDescriptorCollection _propsCollection;

		#region ITypeDescriptorWrapper Members

		public object Unwrapped
		{
			get
			{
				return this._obj;
			}
		}

		#endregion

		protected virtual void CreatePropsCollection()
		{
			
		}

		public PropDispNameWrapperBase(object obj)
		{
			this._obj=obj;
			// This must be set before the virtual call below, since every override adds to this
			// collection.
			this._propsCollection=new PropertyDescriptorCollection(null);
			// This is a virtual call from the constructor, so an override runs before the derived
			// constructor's body and sees derived fields still at their defaults.
			this.CreatePropsCollection();
		}

		#region ICustomTypeDescriptor Members

		AttributeCollection System.ComponentModel.ICustomTypeDescriptor.GetAttributes()
		{			
			return new AttributeCollection(null);
		}

		string System.ComponentModel.ICustomTypeDescriptor.GetClassName()
		{						
			return null;
		}

		string System.ComponentModel.ICustomTypeDescriptor.GetComponentName()
		{			
			return null;
		}

		System.ComponentModel.TypeConverter System.ComponentModel.ICustomTypeDescriptor.GetConverter()
		{			
			return null;
		}

		EventDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultEvent()
		{			
			return null;
		}

		PropertyDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultProperty()
		{			
			return null;
		}

		object System.ComponentModel.ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{			
			return TypeDescriptor.GetEditor(this._obj,editorBaseType);
		}

		EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents()
		{			
			return new EventDescriptorCollection(null);
		}

		EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{			
			return new EventDescriptorCollection(null);
		}

		PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties()
		{			
			// The attribute filter is ignored: both overloads return the same prebuilt collection.
			return this._propsCollection;
		}

		PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{			
			return this._propsCollection;
		}

		object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{						
			// The wrapper itself is the owner, so descriptors receive the wrapper as their
			// component argument.
			return this;
		}

		#endregion
	}

	/// <summary>
	/// Presents one hashtable entry as a writable string property named by the key's ToString.
	/// Reads and writes go straight to the hashtable and ignore the component passed in.
	/// </summary>
	internal class DynamicPropertyDescriptor:PropertyDescriptor 
	{
		private PropertyDescriptor PropDesc;
		private Hashtable Hash;
		private object Key;

		public DynamicPropertyDescriptor(PropertyDescriptor PropDesc,Hashtable Hash,object Key):base(Key.ToString(),null)
		{
			this.PropDesc=PropDesc;
			this.Hash=Hash;
			this.Key=Key;		
		}


		#region Overridden PropertyDescriptor methods


		public override bool CanResetValue (object component) 
		{
			return true;
		}	

		public override Type ComponentType 
		{
			get
			{
				return PropDesc.ComponentType;
			}
		}	
	
		public override object GetValue (object component) 
		{
			return Hash[Key];
		}
		
		public override bool IsReadOnly 
		{
			get
			{
				return false;
			}

		}	
		
		public override Type PropertyType 
		{
			get
			{
				return typeof(string);
			}

		}	
	
		public override void ResetValue (object component) 
		{
			// Reset stores null under the key rather than removing it, so the property stays
			// listed.
			Hash[Key]=null;			
		}
	
		public override void SetValue (object component, Object value)
		{
			Hash[Key]=value;
		}
	
		public override bool ShouldSerializeValue (object component) 
		{
			return true;
		}

		public override string Category
		{
			get
			{
				// The category comes from the hashtable property itself, so all entries of one
				// table share it.
				return PropDesc.Category;
			}
		}


		#endregion
	}	




	public class PropDispNameWrapper:PropDispNameWrapperBase	
	 {
		public PropDispNameWrapper(object obj):base(obj)
		{

		}

		protected override void CreatePropsCollection()
		{
			// Passing true reads the object's properties without consulting its own custom type
			// descriptor.
			PropertyDescriptorCollection props=TypeDescriptor.GetProperties(_obj,true);

			foreach (PropertyDescriptor pd in  props)
			{
				// A property marked with DynamicPropertiesAttribute becomes one descriptor per key
				// of its hashtable value, e.g. keys "A" and "B" give properties "A" and "B". The
				// set is fixed here, so keys added later are not listed.
				if (pd.Attributes[typeof(DynamicPropertiesAttribute)]!=null)
				{															
					Hashtable ht=pd.GetValue(this._obj) as Hashtable;
					foreach (object key in ht.Keys)
					{
						this._propsCollection.Add(new DynamicPropertyDescriptor(pd,ht,key));
					}
				}
				else
					this._propsCollection.Add(new MyPropDesc(pd));
			}			
		}
	}


	public class PropReadOnlyWrapper:PropDispNameWrapper
	{
		public PropReadOnlyWrapper(object obj):base(obj)
		{
			
		}

		/// <summary>
		/// This replaces the parent's dynamic expansion: every property, hashtable-valued or not,
		/// is listed once and read-only.
		/// </summary>
		protected override void CreatePropsCollection()
		{
			PropertyDescriptorCollection props=TypeDescriptor.GetProperties(_obj,true);
			foreach (PropertyDescriptor pd in  props)
			{
				this._propsCollection.Add(new ReadOnlyPropertyDescriptor(pd));
			}
		}
	}


	public class MyPropDesc:MyPropDescBase
	{
		public MyPropDesc(PropertyDescriptor PropDesc):base(PropDesc)
		{
		}
	}

	public class ReadOnlyPropertyDescriptor:MyPropDesc
	{
		public ReadOnlyPropertyDescriptor(PropertyDescriptor descriptor):base(descriptor)
		{
		
		}

		public override bool IsReadOnly 
		{
			get { return true; }
		}

		/// <summary>
		/// Child properties are wrapped too, so nested objects expanded in a grid stay read-only.
		/// </summary>
		public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
		{			
			PropertyDescriptorCollection pdc=base.GetChildProperties (instance, filter);
			ArrayList al=new ArrayList();
			foreach (PropertyDescriptor pd in pdc)
			{
				al.Add(new ReadOnlyPropertyDescriptor(pd));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])al.ToArray(typeof(PropertyDescriptor)));
		}

	}


	public class PropDispNameWrapperFBOptions:PropDispNameWrapperBase
	{
		protected string fbName;
		bool isReadonly;
		public PropDispNameWrapperFBOptions(object obj,string fbName,bool isReadonly):base(obj)
		{
			this.fbName=fbName;
			this.isReadonly=isReadonly;
			// The base constructor built the descriptors before isReadonly was set: build them again.
			this._propsCollection=new PropertyDescriptorCollection(null);
			this.CreatePropsCollection();
		}

		protected override void CreatePropsCollection()
		{
			PropertyDescriptorCollection props=TypeDescriptor.GetProperties(_obj,true);
			foreach (PropertyDescriptor pd in  props)
			{
				this._propsCollection.Add(new MyPropDescFBOptions(pd,isReadonly));
			}
		}

		/// <summary>
		/// The wrapper shows as fbName wherever it is turned into text.
		/// </summary>
		public override string ToString()
		{
			return fbName;
		}
	}

	public class MyPropDescFBOptions:MyPropDescBase
	{
		bool isReadonly;
		public MyPropDescFBOptions(PropertyDescriptor PropDesc,bool isReadonly):base(PropDesc)
		{
			this.isReadonly=isReadonly;
		}

		public override string DisplayName
		{
			get
			{
				return this.ParseDescription(false);				
			}
		}

		/// <summary>
		/// Splits Description on '^' and keeps the longest part when isLongNeeded, otherwise the
		/// shortest, and a tie keeps the earlier part. Example: "Size^Maximum size in bytes" gives
		/// the display name "Size" and the longer part as description. An empty chosen part, as
		/// from "" or the short form of "^Long", falls back to the property name.
		/// </summary>
		protected string ParseDescription(bool isLongNeeded)
		{
			string name=this._PropDesc.Name;
			string chosen="";

			string[] names=this._PropDesc.Description.Split('^');			

			if (names.Length!=0)
			{
				chosen=names[0];

				for (int i=1;i<names.Length;i++)
				{
					if (isLongNeeded)
					{
						if (names[i].Length>chosen.Length)
						{
							chosen=names[i];
						}
					}
					else
					{
						if (names[i].Length<chosen.Length)
						{
							chosen=names[i];
						}
					}
				}
			}

			if (chosen=="") chosen=name;

			return chosen;
		}

		public override string Description
		{
			get
			{
				string s=this.ParseDescription(true);
				// A description equal to the display name, as when there is no '^', is dropped so
				// it isn't shown twice.
				if (s==this.DisplayName) return "";

				return s;				
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				// The flag can only add read-only status and never makes a read-only property
				// writable.
				return isReadonly || base.IsReadOnly;
			}
		}

		public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
		{			
			PropertyDescriptorCollection pdc=base.GetChildProperties (instance, filter);
			ArrayList al=new ArrayList();
			foreach (PropertyDescriptor pd in pdc)
			{
				// The same flag is passed down, so nested properties follow the parent's read-only
				// setting.
				al.Add(new MyPropDescFBOptions(pd,isReadonly));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])al.ToArray(typeof(PropertyDescriptor)));
		}
	}
}
