#region Using Directives
//-----------------------------------------------------------------------------
// GuiLauncher
//-----------------------------------------------------------------------------

using System;
using System.Runtime.InteropServices;

using MasterOpc;
using Microsoft.Win32;
#endregion

namespace ShowMaserOpcGui
{
    class GuiLauncher
    {
        /// <summary>
        /// STAThread puts the main thread in a single-threaded apartment before Main runs, which is
        /// the threading model the COM object created below is activated under.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The object's type is looked up by its CLSID, so any failure to resolve or create
                // that COM class raises an exception that lands in the catch.
                Activator.CreateInstance(Type.GetTypeFromCLSID(ServerIds.GuiShower_Clsid, true));
            }
            catch (Exception ex)
            {
                // Failures are only printed to the console, and Main still returns normally.
                System.Console.WriteLine(ex);
            }
        }
    }

    /// <summary>
    /// ComImport with the IUnknown interface type binds this declaration to an existing COM
    /// interface by its GUID, so the method order must match that interface's vtable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00000114-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IMyOleWindow
    {
        void GetWindow([System.Runtime.InteropServices.Out] out int hwnd);
        void ContextSensitiveHelp([System.Runtime.InteropServices.In] int enterMode);
    }
}
