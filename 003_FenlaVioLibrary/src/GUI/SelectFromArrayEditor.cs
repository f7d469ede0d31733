using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using FenlaVio.Library.Collections;
using FenlaVio.Library.Win32;
using FenlaVio.Library.Reflection;


namespace FenlaVio.Library.GUI
{
	/// <summary>
	/// Загружает в выпадающее окно значения коллекции, указанной у свойства через атрибут ValuesCollectionAttribute.
	/// </summary>
	[Obsolete("Лучше использовать WrappedPropertyDescriptors")]
	public class SelectFromArrayEditor : UITypeEditor
	{
		ICollection _collection = null;

		/// <summary>
		/// ctor
		/// </summary>
		public SelectFromArrayEditor()
			: base()
		{
		}

		/// <summary>
		/// ctor
		/// </summary>
		public SelectFromArrayEditor(ICollection collection)
		{
			_collection = collection;
		}

		ICollection StartCollection
		{
			get{ return _collection; }
		}

		/// <summary>
		/// Should return the editing style of the EditValue method.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (GetCollection(context) == null)
				return base.GetEditStyle(context);
			else
				return UITypeEditorEditStyle.DropDown;
		}

		ICollection GetCollection(ITypeDescriptorContext context)
		{
			// A collection given to the constructor takes precedence over the attribute.
			if (StartCollection != null) return StartCollection;

			ArrayList collectionAttributes = ArrayHlp.GetElementsOfType(context.PropertyDescriptor.Attributes, typeof(ValuesCollectionAttribute));
			// A missing attribute throws, so GetEditStyle throws too rather than falling back to
			// the base style.
			if (collectionAttributes.Count < 1)
				throw new Exception(string.Format("Свойство {0} должно иметь ValuesCollectionAttribute", context.PropertyDescriptor.Name));
			
			ValuesCollectionAttribute attr = (ValuesCollectionAttribute)collectionAttributes[0];
			string propertyName = attr.PropertyName;
			// Only a public instance property on the edited object's type is found.
			System.Reflection.PropertyInfo propertyInfo = context.Instance.GetType().GetProperty(propertyName);
			if (propertyInfo == null || !typeof(ICollection).IsAssignableFrom(propertyInfo.PropertyType))
				throw new Exception(string.Format("В классе должно быть свойство ICollection {0}", propertyName));
			
			// A null value makes GetEditStyle and EditValue fall back to the base editor.
			return (ICollection)propertyInfo.GetValue(context.Instance, null);
		}

		/// <summary>
		/// Override this method to provide an editor that allows graphical editor instead of a text field.
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <param name="provider">IServiceProvider</param>
		/// <param name="value">Value of the object.</param>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			ICollection collection = GetCollection(context);
			if (collection == null)
				return base.EditValue(context, provider, value);

			FromArrayEditorList list = new FromArrayEditorList(collection, svc);
			// The current value is preselected. DropDownControl returns when the drop-down closes,
			// and the list's selection then becomes the new value.
			list.SelectedItem = value;
			svc.DropDownControl(list);
			return list.SelectedItem;
		}
	}
}
