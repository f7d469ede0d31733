/*
 * Declares the COM IEnumUnknown enumerator for managed callers: Next fetches items as IUnknown
 * references, Skip and Reset move the cursor, and Clone copies the enumeration position.
 */
namespace FenlaVio.Library.Com {
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[System.Runtime.InteropServices.GuidAttribute("00000100-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(false)]
	interface IEnumUnknown {
		/// <summary>
		/// count and real_count cross as unsigned 32-bit values; obj receives one object reference.
		/// </summary>
		void Next (
			[In, MarshalAs (UnmanagedType.U4)]
			int count,

			[MarshalAs(UnmanagedType.IUnknown)] out Object obj,
			[MarshalAs(UnmanagedType.U4)] out int real_count
			);

		void Skip (
			[In, MarshalAs (UnmanagedType.U4)]
			int count
			);

		void Reset();

		void Clone (out IEnumUnknown ienum);
	}
}
