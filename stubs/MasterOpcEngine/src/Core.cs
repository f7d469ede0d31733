// Stands in for the OPC server's engine (MasterOpc.Engine), which is not in the repository: the
// one core of the server process with its history processing, its browse tree space and the HDA
// servers that run on it, and CoreLocker, through which a part of the server holds that core.
using System;
using System.Collections;
using FenlaVio.Opc.Hard;
using FenlaVio.OpcServer;

namespace MasterOpc.Engine
{
	public interface ICore
	{
		/// <summary>The history processing; none until the host sets one.</summary>
		IHdaProcessing HdaProcessing { get; set; }
		/// <summary>The tree clients browse; the host sets it.</summary>
		IBrowseTreeSpace TreeSpace { get; set; }
		/// <summary>The HDA servers on this core (WeakReference entries).</summary>
		IList HistoryServers { get; }
	}

	public class Core : ICore
	{
		private IBrowseTreeSpace _treeSpace;
		private IHdaProcessing _hdaProcessing;
		private readonly ArrayList _historyServers = ArrayList.Synchronized(new ArrayList());

		public IHdaProcessing HdaProcessing
		{
			get { return _hdaProcessing; }
			set { _hdaProcessing = value; }
		}

		public IBrowseTreeSpace TreeSpace
		{
			get { return _treeSpace; }
			set { _treeSpace = value; }
		}

		public IList HistoryServers { get { return _historyServers; } }
	}

	/// <summary>
	/// Holds the process's core for its owner. The core is started by the first locker that reads
	/// Core with create set, and stops when the last locker holding it is disposed.
	/// </summary>
	public class CoreLocker : IDisposable
	{
		private static readonly object sync = new object();
		private static Core current;
		private static int holders;

		private readonly bool _create;
		private bool _holds;

		/// <summary>owner names the holder for the host's diagnostics; the stand-in keeps none.</summary>
		public CoreLocker(bool create, string owner)
		{
			_create = create;
		}

		/// <summary>The current core (null when none runs and create is not set).</summary>
		public ICore Core
		{
			get
			{
				lock (sync)
				{
					if (current == null && _create)
						current = new Core();
					if (current != null && !_holds)
					{
						_holds = true;
						holders++;
					}
					return current;
				}
			}
		}

		public void Dispose()
		{
			lock (sync)
			{
				if (!_holds)
					return;
				_holds = false;
				if (--holders == 0)
					current = null;
			}
		}
	}
}

namespace MasterOpc.Configurator
{
	/// <summary>An element of the server's configuration scheme, handed to a driver's RegisterItem.</summary>
	public interface ISchemeElement
	{
	}
}
