/*
 * Checks three unrelated parts: the type converter registered for the shortcut type, the locale
 * list from the OPC server helper, and the GUI launcher run as a separate mono process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FenlaVio.Opc.Hard;
using Shortcut = JalveVex.Windows.Shortcuts.Shortcut;
using Xunit;

namespace Tests.Parts
{
	public class LauncherAndHelpersTests
	{
		[Fact]
		public void ShortcutConverterTurnsTextIntoKeysAndBack()
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(Shortcut));
			// Key names joined by plus signs convert to combined Keys and back to the same text.
			// An unknown key name throws an ArgumentException.
			Shortcut shortcut = (Shortcut)converter.ConvertFrom("Control+Shift+I");
			Assert.Equal(Keys.Control | Keys.Shift | Keys.I, shortcut.Keys);
			Assert.Equal("Control+Shift+I", converter.ConvertTo(shortcut, typeof(string)));
			Assert.ThrowsAny<ArgumentException>(() => converter.ConvertFrom("Control+NoSuchKey"));
		}

		[Fact]
		public void LocalesStartWithSystemDefaultAndEndWithRussianMoldavia()
		{
			int[] locales = OpcServerHlp.GetLocales();
			// There are 21 entries with the system default first. The checks pin two fixed
			// entries, the sixth and the last.
			Assert.Equal(21, locales.Length);
			Assert.Equal(OpcServerHlp.GetDefaultLocale(), locales[0]);
			Assert.Equal(0x0409, locales[5]);
			Assert.Equal(0x0819, locales[20]);
		}

		[Fact]
		public void GuiLauncherPrintsTheActivationFailure()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShowMaserOpcGui.exe");
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				// Output is read to the end before waiting, so a full pipe cannot stall the child.
				// Exit code 0 together with exception text means the failure is printed rather
				// than ending the process.
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000));
				Assert.Equal(0, process.ExitCode);
				Assert.Contains("Exception", output);
			}
		}
	}
}
