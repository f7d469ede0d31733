/*
 * Flags enum of OPC item access rights, shown with Russian display names through
 * LocalizedEnumConverter.
 */
namespace FenlaVio.Library.Opc {
	using System;
	using System.ComponentModel;
	using DisplayNameAttribute = FenlaVio.Library.DisplayNameAttribute;

	[Flags, TypeConverter(typeof(LocalizedEnumConverter))]
	public enum OpcAccessRights {
		[DisplayName("Недоступен")]
		None = 0,
		[DisplayName("Для чтения")]
		Readable = 1,
		[DisplayName("Для записи")]
		Writeable = 2,
		/// <summary>
		/// Equals 3, the union of both bits, so Readable | Writeable matches this member exactly.
		/// </summary>
		[DisplayName("Для чтения, для записи")]
		ReadWriteable = Readable | Writeable
	}
}
