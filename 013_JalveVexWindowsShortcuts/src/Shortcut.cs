using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

#pragma warning disable 1591
namespace JalveVex.Windows.Shortcuts
{
	/// <summary>
	/// Shortcut is keyboard key combination that includes Shift, Control and/or Alt modifier.
	/// </summary>
	/// <example>
	/// Shortcut is defined as <c>System.Windows.Forms.Keys</c> value.
	/// There are two ways to work with shortcut keys.
	/// <para>
	/// You can set <see cref="Keys"/> property using two or more Keys enumeration members
	/// to define shortcut key combination:
	/// <code>
	/// myMenuItem.Shortcut.Keys = Keys.Control | Keys.Shift | Keys.I;
	/// </code>
	/// </para>
	/// <para>
	/// Or you can use properties: 
	/// <see cref="Shift"/>, <see cref="Control"/>, <see cref="Alt"/>, <see cref="Key"/>:
	/// of this class and set their values as following:
	/// <code>
	/// myMenuItem.Shortcut.Shift = true;
	/// myMenuItem.Shortcut.Control = true;
	/// myMenuItem.Shortcut.Key = "I";
	/// </code>
	/// </para>
	/// <para>
	/// Both of this cases will produce the same effect - 
	/// shortcut will be set to be Control+Shift+I
	/// </para>
	/// <para>
	/// By default shortcut combination is empty. So this code
	/// </para>
	/// <code>
	/// myMenuItem.Shortcut.Keys = Keys.None;
	/// </code>
	/// <para>
	/// will set shortcut to empty value meaning that action assotiated with the given
	/// menu item or control will not be accessible using keyboard shortcut.
	/// </para>
	/// <para>
	/// keyboard assotiactions has to be handled in the KeyDown[Up,Press] event.
	/// </para>
	/// </example>
	/// <remarks>
	/// 
	/// <para>
	/// You will not need to use <see cref="Shortcut"/> class in your code since all work
	/// to set shortcut keys, reading Properties of control or to restrict the action
	/// to occur only when shortcut key combination is pressed
	/// will be done either by <code>JalveVex.Windows.Forms.SetShortcut</code> function or
	/// by <c>JalveVex.Windows.Forms.Shortcut</c> attributes.
	/// </para>
	/// 
	/// Some key combinations are restricted as a system wide. You may use key
	/// + control or key + alt or key + control + alt to assign a 
	/// shortcut. But you should not use  key + shift + alt or key + shift since 
	/// most likely OS will ignore it as possible shortcut on current system.
	/// </remarks>
	/// <seealso cref="JalveVex.Windows.Forms.SetShortcut"/>
	/// <seealso cref="JalveVex.Windows.Forms.GetShortcut"/>
	/// <seealso cref="JalveVex.Windows.Forms.HasShortcut"/>
	/// <seealso cref="JalveVex.Windows.Forms.ShortcutAttribute"/>
	/// <seealso cref="System.Windows.Forms.Keys"/>
	[TypeConverter(typeof(ShortcutConverter))]
	
	public sealed class Shortcut
	{
		public class ShortcutConverter : ExpandableObjectConverter
		{
			public override bool CanConvertFrom(
				ITypeDescriptorContext context, Type t )
			{
				if(t == typeof(string))
					return true;
				return base.CanConvertFrom(context, t);
			}
			public override object ConvertFrom(
				ITypeDescriptorContext context, CultureInfo info,object value)
			{
				if(value is string)
				{
					Shortcut s = new Shortcut();
					// Enum.Parse reads a comma-separated list of flag names, so "Control+Shift+I"
					// becomes "Control,Shift,I" and the names are OR-ed together. Parsing is
					// case-insensitive, and text naming no Keys member makes Enum.Parse throw.
					string t = value.ToString().Replace('+' , ',');

					s.Keys = 
						(Keys)System.Enum.Parse(typeof(Keys),t,true);
					return s;
				}
				return base.ConvertFrom(context,info,value);
			}
			public override bool CanConvertTo(
				ITypeDescriptorContext context, Type t )
			{
				if(t == typeof(string))
					return true;
				return base.CanConvertTo(context,t);
			}
			public override object ConvertTo(
				ITypeDescriptorContext context,CultureInfo culture,
				object value, Type destType)
			{
				if(destType == typeof(string)
					&& value is Shortcut)
				{
					return value.ToString();
				}
				return base.ConvertTo(
					context,culture,value,destType);
			}
			public override PropertyDescriptorCollection GetProperties(
				ITypeDescriptorContext context,object value,Attribute[] filter)
			{
				PropertyDescriptorCollection pdc = 
					base.GetProperties(context,value,filter);
				// Fixes the designer's display order of the expanded sub-properties instead of
				// alphabetical order.
				return pdc.Sort(new string[] {"Key","Alt","Control","Shift"});
			}
		}
		private Keys _keys = Keys.None;
		/// <summary>
		/// Hidden from the designer and its serialization, because the Key, Alt, Control and Shift
		/// properties already expose and store the same bits.
		/// </summary>
		[DesignerSerializationVisibility(
			 DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Keys Keys
		{
			set
			{
				_keys = value;
			}
			get
			{
				return _keys;
			}
		}
		
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("SHIFT key modifier.")]
		public bool Shift
		{
			set
			{
				// Only the Shift bit changes; the key and the other modifiers are kept.
				if(value)
					_keys = Keys | Keys.Shift;
				else
					_keys = Keys & ~Keys.Shift;
			}
			get
			{
				return ((Keys & Keys.Shift)
					== Keys.Shift);
			}
		}
		
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("CONTROL key modifier.")]
		public bool Control
		{
			set
			{
				if(value)
					_keys = Keys | Keys.Control;
				else
					_keys = Keys & ~Keys.Control;
			}
			get
			{
				return ((Keys & Keys.Control) 
					== Keys.Control);
			}
		}
		
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ALT key modifier.")]
		public bool Alt
		{
			set
			{
				if(value)
					_keys = Keys | Keys.Alt;
				else
					_keys = Keys & ~Keys.Alt;
			}
			get
			{
				return ((Keys & Keys.Alt) 
					== Keys.Alt);
			}
		}
		
		[DefaultValue("None")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Key text value without modifiers.")]
		public string Key
		{
			set
			{
				// Keep the current modifiers, then replace only the key part. An empty string is
				// treated as "None", which clears the key and leaves the modifiers.
				Keys k = Keys & Keys.Modifiers;
				if(value == String.Empty)
					value = "None";
				// The parsed text is OR-ed in unmasked, so text that itself names a modifier, like
				// "Shift", adds that modifier as well.
				Keys nk = (Keys)
					Enum.Parse(typeof(Keys),value,true);
				_keys = k | nk;
			}
			get
			{
				Keys k = Keys & ~Keys.Modifiers;
				return k.ToString();
			}
		}
		public override string ToString()
		{
			// Each prefix goes in front of the text built so far, so the output order is Alt,
			// Control, Shift, then the key, for example "Control+Shift+I". This is the form
			// ConvertFrom parses back.
			string s = Key;
			if(Shift)
				s = "Shift+" + s;
			if(Control)
				s = "Control+" + s;
			if(Alt)
				s = "Alt+" + s;
			return s;
		}
		public override bool Equals(object obj)
		{
			Shortcut sh = obj as Shortcut;
			// Two shortcuts are equal exactly when their Keys values match, and GetHashCode uses
			// the same value so the two stay consistent.
			return sh != null && sh.Keys == Keys;
		}
		public override int GetHashCode()
		{
			return Keys.GetHashCode();
		}
		public void Reset()
		{
			_keys = Keys.None;
		}
		[DesignerSerializationVisibility(
			 DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool Empty
		{
			get
			{
				// Empty looks only at the key part, so a shortcut holding only modifiers, such as
				// Control alone, still counts as empty.
				Keys k = Keys & ~(Keys.Shift | Keys.Control | Keys.Alt);
				return k == Keys.None;
			}
			set
			{
				// Assigning any value, true or false, clears the whole shortcut, modifiers
				// included.
				Reset();
			}
		}
	}
}
#pragma warning restore 1591
