// Part of the meter module stand-ins (the meters' ActiveX modules are not in the repository): the
// line a stand-in module opens on its meter data file, which the modules of the other devices on
// the same port share by its handle.
using System;
using System.Collections;

namespace DeviceModules
{
	/// <summary>One open line on a meter data file and the meters read from it.</summary>
	public class MeterLine<TMeters>
	{
		/// <summary>Open lines by the handle the modules hand out for their comm port.</summary>
		static readonly Hashtable _lines = new Hashtable();
		static int _lastHandle;

		public int Handle;
		public readonly int ConnectType;
		public readonly string File;
		public bool Open = true;
		public DateTime Stamp;
		public TMeters Meters;

		public MeterLine(string file, int connectType)
		{
			File = file;
			ConnectType = connectType;
		}

		/// <summary>Whether the file was written since the meters were read (Stamp).</summary>
		public bool Changed
		{
			get { return System.IO.File.GetLastWriteTimeUtc(File) != Stamp; }
		}

		/// <summary>Gives the line its handle, so other modules can share it.</summary>
		public void Register()
		{
			lock (_lines)
			{
				Handle = ++_lastHandle;
				_lines[Handle] = this;
			}
		}

		/// <summary>The open line with the handle, or null.</summary>
		public static MeterLine<TMeters> Find(object handle)
		{
			lock (_lines)
				return (MeterLine<TMeters>)_lines[Convert.ToInt32(handle)];
		}

		public void Close()
		{
			Open = false;
			lock (_lines)
				_lines.Remove(Handle);
		}
	}
}
