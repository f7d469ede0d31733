/*
 * Serves OPC HDA requests on top of the MasterOpc core. Clients register item ids to get handles,
 * then read history synchronously or start asynchronous reads and subscriptions on those handles.
 * Each read becomes a TransactionsFactory transaction: it is initialized with the resolved server
 * items and an events firer, stored in the transactions collection, and started. A Windows Forms
 * timer walks that collection every 200 ms, lets ready transactions send their data, and drops
 * those that are not endless. Item failures come back as per-entry COM result codes.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using InSAT.MasterOpc.Common;

using FenlaVio.Library;
using FenlaVio.Library.Com;
using FenlaVio.Opc.Hard;
using FenlaVio.Library.Registrators;
using FenlaVio.OpcServer;

using MasterOpc.Engine;
using InSAT.OPC;

namespace FenlaVio.Opc.HDA
{
	public class OpcHdaServer: IOpcHdaServer,
													  IOpcHdaSyncRead,
													  IOpcHdaAsyncRead,
													  IOpcHdaCallback,
													  IDumping,
													  IDotNetRegister,
													  IDisposable
	{
		private IBrowseTreeSpace _treeSpaceAdapter;
		[Using]
		private CoreLocker coreLocker = new CoreLocker( true, "Hda-internal");
		/// <summary>
		/// A Windows Forms timer raises Tick on the thread whose message loop owns it, so
		/// transaction delivery runs on that thread.
		/// </summary>
		private System.Windows.Forms.Timer transactionsTimer = new System.Windows.Forms.Timer();
		private int _myDotNetId = -1;

		public OpcHdaServer()
		{
			Initialize();
			// The server is listed with the core through a WeakReference, so that list does not by
			// itself keep the server alive.
			Core.HistoryServers.Add( new WeakReference( this ) );
		}
		private void Initialize()
		{
			transactionsTimer.Tick += new System.EventHandler(transactionsTimer_Tick);
			transactionsTimer.Interval = 200;
			transactionsTimer.Enabled = true;
			_ = Core;//вызываем здесь чтобы история ранее запустилась
		}

		public void Dump(string dirName)
		{
			// The instance hash code in the file name keeps dumps from several servers apart when
			// they share one directory.
			string fileName = Path.Combine(dirName, string.Format( "HdaServer.[{0}].Запросы.txt", GetHashCode() ) );
			using (IndentedTextWriter writer = new IndentedTextWriter(new StreamWriter(fileName), "  "))
			{
				writer.WriteLine("Запросы ({0} шт.):", transactions.entries.Count);
				foreach (object transaction in transactions)
				{
					if (transaction != null)
					{
						writer.WriteLine("Запрос: тип - '{0}', id - '{1}' ", transaction.GetType().Name, transaction.GetHashCode());
					}
					// Every transaction gets a header line, and those that can dump themselves
					// also write their details one indent level deeper.
					ITransactionDumping dumpingTransaction = transaction as ITransactionDumping;
					if (dumpingTransaction != null)
					{
						using (new IndentIncrementer(writer))
						{
							dumpingTransaction.Dump(writer);
						}
					}
				}
				writer.InnerWriter.Close();
			}
		}

		public MasterOpc.Engine.ICore Core{ get{ return coreLocker.Core; } }
		protected IProcessingProperties ProcessingProperties{ get{ return _processingProperties; } }

		private IHdaProcessing Processing{ get{ return Core.HdaProcessing; } }
		
		#region HDSA internal objects
		private IProcessingProperties _processingProperties = new ProccessingProperties();
		private HandleCollection ClientItems = new HandleCollection();
		private HandleCollection transactions = new HandleCollection();
				
		#endregion
		
		public void Dispose()
		{
			// Detaching the handler stops further ticks from walking the transactions while the
			// fields are disposed.
			transactionsTimer.Tick -= new System.EventHandler(transactionsTimer_Tick);
			Disposer.DisposeAllFields( this );
		}	
		public int Id
		{
			get{ if(_myDotNetId == -1) _myDotNetId = OpcHdaRegistrator.Reg.Register(this);return _myDotNetId;}
		}

		/// <summary>
		/// RethrowException always throws, so a failed registration leaves here as a COMException.
		/// GetItemHandles then records it as that item's error code.
		/// </summary>
		private IHdaProcessingItem RegisterItem( IHdaClientItem item )
		{
			try
			{
				return Processing.RegisterItem( item );
			}
			catch(Exception e)
			{
				RethrowException( e );
			}
			return null;
		}
		/// <summary>
		/// The exception is thrown again and mapped by its type to a COM result code, with E_FAIL for
		/// any other type.
		/// </summary>
		private void RethrowException( Exception exception )
		{
			try
			{
				throw exception;
			}
			catch(HdaExceptions.BadRightsException rightsException)
			{
				throw new COMException(rightsException.Message, ResultCode.E_BADRIGHTS);
			}
			catch(HdaExceptions.InvalidItemIdException itemIdException)
			{
				throw new COMException(itemIdException.Message, ResultCode.E_INVALIDITEMID);
			}
			catch(HdaExceptions.UnknownItemIdException unknownItemIdException)
			{
				throw new COMException(unknownItemIdException.Message, ResultCode.E_UNKNOWNITEMID);
			}
			catch(Exception ee)
			{
				throw new COMException(ee.Message, ResultCode.E_FAIL);
			}
		}
		/// <summary>
		/// Returns handles and errors in the same order as ids. For a failed entry the handle slot
		/// stays 0 and the error slot holds the COM code.
		/// </summary>
		public ItemHandles GetItemHandles(string[] ids, int[] clients) 
		{
			AssertionHlp.AssertArraysLengths( ids, clients );
			int count = ids.Length;
			int[] handles =  new int[count];
			int[] errors = new int[count];
			for(int i=0; i<count; i++)
			{
				try
				{
					string hdaId = ids[i];
					IHdaClientItem hdaClientItem = new HdaClientItem( hdaId );
					IHdaProcessingItem procItem = RegisterItem( hdaClientItem );
					IHdaRegisteredAggregates procAggregates = null;
					// A failure to register aggregates is only traced. The item is still created,
					// with null aggregates, and reported as S_OK.
					try
					{
						procAggregates = Processing.RegisterAggregates( hdaClientItem );
					}
					catch(Exception exception)
					{
						TraceHlp.WriteException( exception );
					}
					IHdaServerItem serverItem = new HdaServerItem( clients[i], procItem, hdaId, procAggregates );
					// The handle issued by ClientItems is what clients later pass to the read,
					// advise and release calls.
					handles[i] = ClientItems.Add( serverItem );
					errors[i] = ResultCode.S_OK;
				}
				catch(COMException comException)
				{
					errors[i] = comException.ErrorCode;
				}
			}
			return new ItemHandles(handles, errors);		
		}
		public ItemAttributes GetItemAttributes()
		{
			return AttributeCreation.FromArray( ProcessingProperties.Attributes );
		}
		public IOpcHdaBrowser CreateBrowse(int[] attrIds, OpcHdaOperatorCodes[] operators, object[] filters, out int[] errors)
		{
			// Every browser gets this server's filtered tree space adapter, which is created on
			// first use.
			IOpcHdaBrowser browser = new OpcHdaBrowser( TreeSpace );
			errors = new int[0];
			return browser;
		}
		private IBrowseTreeSpace GetBrowseTreeSpace()
		{
			return Core.TreeSpace;
		}
		private IBrowseTreeSpace TreeSpace
		{
			get
			{
				// The adapter holds a delegate to GetBrowseTreeSpace instead of a tree space, and
				// is limited to the HAT access type.
				if( _treeSpaceAdapter == null )
					_treeSpaceAdapter = new BrowseTreeSpaceDaHdaFilter(new BrowseTreeSpaceDaHdaFilter.GetBrowseTreeSpaceHandler(GetBrowseTreeSpace), BrowseTreeSpaceDaHdaFilter.HistorianAccessType.HAT);
				return _treeSpaceAdapter;
			}
		}
		public Aggregates GetAggregates()
		{
			return AggregatesCreation.FromArray( ProcessingProperties.Aggregates );
		}
		private void ReleaseItemHandle(int handle) 
		{
			try
			{
				IHdaServerItem item = (IHdaServerItem)ClientItems.GetAndRemove(handle);
				item.ProcessingItem.Unregister();
			}
			catch(Exception ex)
			{
				RethrowException( ex );
			}
		}	
		/// <summary>
		/// Errors line up with handles. A failed release yields that entry's COM code, and the loop
		/// moves on to the next handle.
		/// </summary>
		public int[] ReleaseItemHandles(int[] handles) 
		{
			int count = handles.Length;
			int[] errors = new int[handles.Length];
			for(int i=0; i<count; i++)
			{
				int handle = handles[i];
				try
				{
					ReleaseItemHandle( handle );
					errors[i] = ResultCode.S_OK;
				}
				catch(COMException comException)
				{
					errors[i] = comException.ErrorCode;
				}
			}
			return errors;
		}
		public HistorianStatus GetHistorianStatus()
		{
			return ProcessingProperties.HistorianStatus;
		}
		private IHdaServerItem GetItemById( string id )
		{
			if( id == null )
				throw new COMException( "id не должна быть null", ResultCode.E_INVALIDITEMID );
			foreach( IHdaServerItem hdaClientItem in ClientItems )
				if( hdaClientItem.TreeItem.Id == id )
					return hdaClientItem;
			throw new COMException(string.Format( "переменная с id '{0}' не найдена", id ),  ResultCode.E_UNKNOWNITEMID );
		}		
		/// <summary>
		/// Each id is checked by browsing it. Any exception becomes its HRESULT through
		/// Marshal.GetHRForException, which for a COMException is its own error code.
		/// </summary>
		public int[] ValidateItemIDs(string[] ids) 
		{
			int count = ids.Length;
			int[] errors = new int[count];
			for(int i=0; i<count; i++)
			{
				try
				{
					TreeSpace.Browse(ids[i]);
					errors[i] = ResultCode.S_OK;
				}
				catch(Exception exception)
				{
					errors[i] = Marshal.GetHRForException( exception );
				}
			}
			return errors;
		}

		/// <summary>
		/// Synchronous transactions get id 0 and the sync cycle's firer, so results go to the
		/// waiting cycle instead of the server events. They are added to transactions before Start
		/// so the timer drives them like any other transaction.
		/// </summary>
		private ReadOpcHdaItems ExecuteSyncTransaction(IInitializableTransaction transaction, int[] itemHandles)
		{
			ReadOpcHdaItems res = new ReadOpcHdaItems();
			IHdaServerItem[] serverItems = GetServerItems(itemHandles, out res.errors);

			ISyncCycle syncCycle = new SyncReadCycle();
			transaction.Initialize(0, serverItems, syncCycle.Firer);
			transactions.Add(transaction);
			transaction.Start();

			// res.errors follows itemHandles entry for entry, while res.items comes from the
			// transaction run over the resolved readable items only.
			res.items = (OpcHdaItem[])syncCycle.WaitAndGetRes();
			return res;
		}
		public ReadOpcHdaItems ReadAtTime(DateTime[] timeStamps, int[] itemHandles)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadAtTimeTransaction( timeStamps );
			return ExecuteSyncTransaction(initTransaction, itemHandles);
		}
		public ReadOpcHdaItems ReadRaw(DateTime startTime, DateTime endTime, int numValues, bool bounds, int[] itemHandles)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadRawTransaction( startTime, endTime, bounds, numValues );
			return ExecuteSyncTransaction(initTransaction, itemHandles);
		}
		public ReadOpcHdaItems ReadProcessed(DateTime startTime, DateTime endTime, TimeSpan resampleInterval, int[] itemHandles, Aggregate[] aggregates)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadProcessedTransaction(startTime,endTime, resampleInterval, aggregates );
			return ExecuteSyncTransaction(initTransaction, itemHandles);
		}
		public ReadOpcHdaAttributes ReadAttribute(DateTime startTime, DateTime endTime, int itemHandle, int[] attributeIds)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadAttributesTransaction(startTime,endTime, attributeIds, itemHandle);
			ReadOpcHdaAttributes res = new ReadOpcHdaAttributes();
			// Only the one handle is resolved, so res.errors has a single entry.
			IHdaServerItem[] serverItems = GetServerItems(new int[]{itemHandle}, out res.errors);

			ISyncCycle syncCycle = new SyncReadAttributeCycle();
			initTransaction.Initialize(0, serverItems, syncCycle.Firer);
			transactions.Add(initTransaction);
			initTransaction.Start();

			res.Attributes = (OpcHdaAttribute[])syncCycle.WaitAndGetRes();
			return res;
		}
		public ReadOpcHdaModifiedItems ReadModified(DateTime startTime, DateTime endTime, int numValues, int[] serverItems)
		{
			throw new COMException("Not implemented", -2147467263);
		}

		/// <summary>
		/// The cancel id is the transaction's handle in transactions, which Cancel uses to find it
		/// again. Results reach clients through the server's own events via a firer built here.
		/// </summary>
		private CancelIdResults StartAsyncTransaction(IInitializableTransaction transaction, int transactionId, int[] itemHandles, IOpcHdaEventsFirer firer)
		{
			var res = new CancelIdResults();
			IHdaServerItem[] serverItems = GetServerItems(itemHandles, out res.Errors);
			transaction.Initialize(transactionId, serverItems, new OpcHdaServerOwnEventsFirer(this));
			res.CancelId = transactions.Add(transaction);
			transaction.Start();
			return res;
		}
		private IOpcHdaEventsFirer OwnFirer 
		{ 
			get
			{
				return new OpcHdaServerOwnEventsFirer(this);
			}
		}	
		/// <summary>
		/// Forwards transaction callbacks to the server's events. Each fire is skipped when no
		/// handler is attached, so with no subscribers the results are dropped.
		/// </summary>
		public class OpcHdaServerOwnEventsFirer : IOpcHdaEventsFirer
		{
			
			private OpcHdaServer server;
			public OpcHdaServerOwnEventsFirer(OpcHdaServer server)
			{
				this.server=server;
			}
			public void FireCancelComplete(HdaCancelEventArgs e)
			{
				if(server.CancelComplete!=null)	server.CancelComplete(e );
			}
			public void FireDataChange(HdaDataEventArgs e)
			{
				if(server.DataChange!=null)	server.DataChange(e );
			}
			public void FireReadComplete(HdaDataEventArgs e)
			{
				if(server.ReadComplete!=null)	server.ReadComplete(e );
			}
			public void FireReadAttributesComplete(HdaReadAttributesEventsArgs e)
			{
				if(server.ReadAttributesComplete!=null)	server.ReadAttributesComplete(e );
			}
		}
		
		/// <summary>
		/// Taking the transaction out of the collection first removes it from the timer's walk, so
		/// it gets no further SendData calls.
		/// </summary>
		public void Cancel(int cancelId) 
		{
			var transaction = (ITransaction)transactions.GetAndRemove(cancelId);
			transaction.Cancel( cancelId );
		}
		CancelIdResults IOpcHdaAsyncRead.ReadAtTime(int transactionId, DateTime[] timeStamps, int[] itemHandles)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadAtTimeTransaction( timeStamps );
			return StartAsyncTransaction(initTransaction, transactionId, itemHandles, OwnFirer);
		}
		public CancelIdResults AdviseRaw(int transactionId, DateTime startTime, TimeSpan updateInterval, int[] itemHandles)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateAdviseRawTransaction( startTime, updateInterval );
			return StartAsyncTransaction(initTransaction, transactionId, itemHandles, OwnFirer);
		}
		public CancelIdResults AdviseProcessed(int transactionId, DateTime startTime, TimeSpan resampleInterval, int[] itemHandles, Aggregate[] aggregates, int numIntervals)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateAdviseProcessedTransaction( startTime, resampleInterval, numIntervals, aggregates );
			return StartAsyncTransaction(initTransaction, transactionId, itemHandles, OwnFirer);
		}
		CancelIdResults IOpcHdaAsyncRead.ReadRaw(int transactionId, DateTime startTime, DateTime endTime, int numValues, bool bounds, int[] itemHandles)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadRawTransaction( startTime, endTime, bounds, numValues );
			return StartAsyncTransaction(initTransaction, transactionId, itemHandles, OwnFirer);		
		}
		CancelIdResults IOpcHdaAsyncRead.ReadProcessed(int transactionId, DateTime startTime, DateTime endTime, TimeSpan resampleInterval, int[] itemHandles, Aggregate[] aggregates)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadProcessedTransaction( startTime, endTime, resampleInterval, aggregates );
			return StartAsyncTransaction(initTransaction, transactionId, itemHandles, OwnFirer);
		}
		CancelIdResults IOpcHdaAsyncRead.ReadAttribute(int transactionId, DateTime startTime, DateTime endTime, int clientItem, int[] attributesIds)
		{
			IInitializableTransaction initTransaction = TransactionsFactory.CreateReadAttributesTransaction( startTime, endTime, attributesIds, clientItem);
			CancelIdResults res = StartAsyncTransaction(initTransaction, transactionId, new int[]{clientItem}, OwnFirer);
			// After the start, Errors is replaced with one S_OK per requested attribute id, so its
			// length follows attributesIds rather than the single handle.
			res.Errors = new int[attributesIds.Length];
			for(int index=0; index<res.Errors.Length; index++)
				res.Errors[index]=ResultCode.S_OK;
			return res;		
		}
		CancelIdResults IOpcHdaAsyncRead.ReadModified(int transactionId, DateTime startTime, DateTime endTime, int numValues, int[] itemHandles)
		{
			throw new COMException("Not implemented", -2147467263);
		}
		
		public event OnHdaCancelCompleteHandler CancelComplete;
		public event OnHdaDataChangeEventHandler DataChange;
		public event OnHdaReadCompleteEventHandler ReadComplete;
		public event OnHdaReadAttributesCompleteHandler ReadAttributesComplete;

		/// <summary>
		/// errors follows itemHandles, but the returned array holds only valid, readable items.
		/// Example: handles [5, 9, 7] with 9 unknown give errors [S_OK, E_INVALIDHANDLE, S_OK] and
		/// two items, so item indexes do not match handle indexes. A failing lookup or cast lands
		/// in the catch and becomes E_INVALIDHANDLE.
		/// </summary>
		private IHdaServerItem[] GetServerItems(int[] itemHandles, out int[] errors)
		{
			int count = itemHandles.Length;
			System.Collections.ArrayList serverItems = new System.Collections.ArrayList();
			errors = new int[count];
			for(int i=0; i<count; i++)
			{
				try
				{
					IHdaServerItem item = (IHdaServerItem)ClientItems.GetAt( itemHandles[i] );
					IHdaProcessingItem procItem = item.ProcessingItem;
					if( !procItem.IsReadable )
					{
						errors[i] = ResultCode.E_BADRIGHTS;
						continue;
					}
					serverItems.Add( item );
					errors[i] = ResultCode.S_OK;
				}
				catch
				{
					errors[i] = ResultCode.E_INVALIDHANDLE;
				}
			}
			return (IHdaServerItem[])serverItems.ToArray( typeof(IHdaServerItem) );
		}		
		/// <summary>
		/// Sends data from every transaction that reports it is ready. Endless transactions, such
		/// as advise subscriptions, stay in the collection; the others are queued for removal after
		/// the send.
		/// </summary>
		private void transactionsTimer_Tick(object sender, EventArgs e)
		{
			System.Collections.ArrayList removed = new System.Collections.ArrayList();
			HandleCollection.HandleEnumerator hEnum = transactions.GetHandleEntryEnumerator();
			while( hEnum.MoveNext() )
			{
				HandleCollection.HandleEntry entry = (HandleCollection.HandleEntry)hEnum.Current;
				int handle = entry.Handle;
				ITransaction transaction = (ITransaction)entry.Item;
				if( transaction.IsReadyToSendData )
				{
					transaction.SendData();
					if( !transaction.IsEndless )
						removed.Add(handle);
				}
			}
			// Removal waits until the walk ends, so the collection is not changed while its
			// enumerator is running over it.
			foreach(int handle in removed ) transactions.Remove(handle);
		}
	}
}
