using System;

namespace FenlaVio.Library
{
	/// <summary>
	/// Отображаемое имя значения перечисления; LocalizedEnumConverter читает его через ToString()
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DisplayNameAttribute : Attribute
	{
		string displayName;

		public DisplayNameAttribute(string displayName)
		{
			this.displayName = displayName;
		}

		public override string ToString()
		{
			return displayName;
		}
	}

	/// <summary>
	/// Тип .NET значения, которое обозначает поле перечисления (см. OpcProps)
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ValueTypeAttribute : Attribute
	{
		Type valueType;

		public ValueTypeAttribute(Type valueType)
		{
			this.valueType = valueType;
		}

		public Type ValueType
		{
			get { return valueType; }
		}
	}
}
