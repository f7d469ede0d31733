/*
 * Declares the COM IEnumVARIANT enumerator, shaped like IEnumUnknown except that Next returns each
 * item as a VARIANT.
 */
namespace FenlaVio.Library.Com {
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[System.Runtime.InteropServices.GuidAttribute("00020404-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(false)]
	interface IEnumVariant {
		/// <summary>
		/// obj has no MarshalAs, so the default Object marshaling applies and the VARIANT becomes a
		/// managed value.
		/// </summary>
		void Next([

		In,

		MarshalAs(UnmanagedType.U4)
		]int count,

		out Object obj,

		[MarshalAs(UnmanagedType.U4)]
		out int real_count);

		void Skip (
			[In,
			MarshalAs(UnmanagedType.U4)]
			int count
			);

		void Reset();

		void Clone (out IEnumVariant ienum);
	}
}
