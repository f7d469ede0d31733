/*
 * Numbers OPC item properties with the property IDs used by OPC Data Access, pairing each with an
 * English display name and, through ValueType, the .NET type of its value. Members without an
 * explicit value count up from the one before, so the IDs fall into four blocks starting at 1,
 * 100, 200 and 300. Adding or reordering a member inside a block shifts every later ID in that
 * block.
 */
namespace FenlaVio.Library.Opc {
	using System;
	using System.ComponentModel;
	using DisplayNameAttribute = FenlaVio.Library.DisplayNameAttribute;

	public enum OpcProps:int {
		/// <summary>
		/// Starts the item block at 1: Value is 2, Quality 3, Time 4, AccessRights 5 and ScanRate
		/// 6.
		/// </summary>
		[DisplayName("Item Canonical DataType"),ValueType(typeof(System.Int16))]
		CanonicalDataType = 1,

		/// <summary>
		/// Typed Object because the item value's type varies from item to item.
		/// </summary>
		[DisplayName("Item Value"),ValueType(typeof(Object))]
		Value,

		[DisplayName("Item Quality"),ValueType(typeof(Int16))]
		Quality,

		[DisplayName("Item Timestamp"),ValueType(typeof(System.DateTime))]
		Time,

		[DisplayName("Item Access Rights"),ValueType(typeof(Int32))]
		AccessRights,

		[DisplayName("Server Scan Rate"),ValueType(typeof(Single))]
		ScanRate,

		/// <summary>
		/// Restarts numbering at 100: Desc is 101, HiEu 102, LoEu 103, and so on up to TimeZone at
		/// 108.
		/// </summary>
		[DisplayName("EU Units"), ValueType(typeof(String))]
		Unit = 100,

		[DisplayName("Item Description"), ValueType(typeof(String))]
		Desc,

		[DisplayName("High EU"),ValueType(typeof(System.Double))]
		HiEu,

		[DisplayName("Low EU"),ValueType(typeof(System.Double))]
		LoEu,

		[DisplayName("High Instrument Range"),ValueType(typeof(System.Double))]
		HiInstrumentRange,

		[DisplayName("Low Instrument Range"),ValueType(typeof(System.Double))]
		LoInstrumentRange,

		[DisplayName("Contact Close Label"),ValueType(typeof(String))]
		ContactCloseLabel,

		[DisplayName("Contact Open Label"),ValueType(typeof(String))]
		ContactOpenLabel,

		[DisplayName("Item Timezone"),ValueType(typeof(Int32))]
		TimeZone,

		/// <summary>
		/// Starts the display block at 200: Fgc is 201 and Avi ends it at 207.
		/// </summary>
		[DisplayName("Default Display"), ValueType(typeof(String))]
		DefaultDisplay = 200,

		[DisplayName("Current Foreground Color"),ValueType(typeof(Int32))]
		Fgc,

		[DisplayName("Current Background Color"),ValueType(typeof(Int32))]
		Bgc,

		[DisplayName("Current Blink"),ValueType(typeof(Boolean))]
		Blink,

		[DisplayName("BMP File"), ValueType(typeof(String))]
		Bmp,

		[DisplayName("Sound File"), ValueType(typeof(String))]
		Snd,

		[DisplayName("HTML File"), ValueType(typeof(String))]
		Html,

		[DisplayName("AVI File"), ValueType(typeof(String))]
		Avi,

		/// <summary>
		/// Starts the alarm block at 300: AlmHelp is 301, AlmHH 307, AlmLL 310 and AlmDev 312.
		/// </summary>
		[DisplayName("Condition Status"), ValueType(typeof(String))]
		AlmStat = 300,

		[DisplayName("Alarm Quick Help"), ValueType(typeof(String))]
		AlmHelp,

		/// <summary>
		/// The only property whose value type is an array.
		/// </summary>
		[DisplayName("Alarm Area List"), ValueType(typeof(String[]))]
		AlmAreas,

		[DisplayName("Primary Alarm Area"), ValueType(typeof(String))]
		AlmPrimaryArea,

		[DisplayName("Condition Logic"), ValueType(typeof(String))]
		AlmCondition,

		[DisplayName("Limit Exceeded"), ValueType(typeof(String))]
		AlmLimit,

		[DisplayName("Deadband"),ValueType(typeof(System.Double))]
		AlmDB,

		[DisplayName("HiHi Limit"),ValueType(typeof(System.Double))]
		AlmHH,

		[DisplayName("Hi Limit"), ValueType(typeof(System.Double))]
		AlmH,

		[DisplayName("Lo Limit"), ValueType(typeof(System.Double))]
		AlmL,

		[DisplayName("LoLo Limit"),ValueType(typeof(System.Double))]
		AlmLL,

		[DisplayName("Rate of Change Limit"), ValueType(typeof(System.Double))]
		AlmRoc,

		[DisplayName("Deviation Limit"), ValueType(typeof(System.Double))]
		AlmDev
	}
}
