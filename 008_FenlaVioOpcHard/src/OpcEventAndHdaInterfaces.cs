/*
 * Declares the contracts for alarm-and-event access, historical-data access, and the processing
 * layer behind historical reads. Event subscriptions are configured through
 * IOpcEventSubscriptionMgt, and IOpcEventSink raises OpcEventEventArgs. Historical reads come in
 * two forms. The synchronous form returns result objects. The asynchronous form returns
 * CancelIdResults, and IOpcHdaCallback raises events carrying transaction ids and data.
 * IHdaProcessingStorage exposes IHdaProcessing, which registers a client item and returns an
 * IHdaProcessingItem. Reads on that item report back through IHdaReading or IHdaAttributeReading
 * callbacks instead of return values.
 */
using System;

using InSAT.OPC;

using FenlaVio.Library.Com;
using FenlaVio.Library.Opc;

namespace FenlaVio.Opc.Hard
{
	#region OpcEvent Server interface definition

	#region IOpcEventSink

	public interface IOpcEventSink
	{
		event OpcEventEventDelegate Event;
	}

	#endregion

	#region IOpcEventAreaBrowser

	public interface IOpcEventAreaBrowser
	{
		void ChangeBrowsePosition(OpcAEBrowsedDirection browseDirection, string str);
		string[] BrowseOPCAreas(OpcAEBrowseType browseFilterType, string filterCriteria);
		string GetQualifiedAreaName(string areaName);
		string GetQualifiedSourceName(string sourceName);
	}

	#endregion IOpcEventAreaBrowser

	#region IOpcEventSubscriptionMgt

	public interface IOpcEventSubscriptionMgt
	{
		bool Active { get; set; }

		TimeSpan BufferTime { get; set; }

		int MaxSize { get; set; }

		int ClientSubscription { get; set; }

		/// <summary>
		/// Takes as separate arguments the same values GetFilter returns packed into an AEFilter.
		/// </summary>
		void SetFilter(int eventType, int[] eventCategories,
			int lowSeverity, int highSeverity,
			string[] areaList, string[] sourceList);

		AEFilter GetFilter();

		void SelectReturnedAttributes(int eventCategory, int[] attributeIDs);

		int[] GetReturnedAttributes(int eventCategory);

		void Refresh(int connection);

		void CancelRefresh(int connection);

	}

	#endregion IOpcEventSubscriptionMgt

	#region IOpcEventServer

	public interface IOpcEventServer
	{

		#region Functions

		#region Синхронные

		OpcEventServerStatus GetStatus();

		#endregion Синхронные

		#region Региональные

		/// <summary>
		/// Returns the subscription as an untyped object. The out parameters report the revised
		/// buffer time and size alongside the requested ones.
		/// </summary>
		object CreateEventSubscription(bool active, TimeSpan bufferTime,
			int maxSize, int clientSubscription,
			out TimeSpan RevisedBufferTime,
			out int RevisedMaxSize);

		int QueryAvailableFilters();

		QueryEventCategoriesRess QueryEventCategories(int eventType);

		string[] QueryConditionNames(int eventCategory);

		string[] QuerySubConditionNames(string conditionName);

		string[] QuerySourceConditions(string source);

		QueryEventAttributesRess QueryEventAttributes(int EventCategory);


		TranslateToItemIDsRess TranslateToItemIDs(string source,
			int eventCategory,
			string conditionName,
			string subConditionName,
			int[] assocAttrIDs);

		OpcConditionState[] GetConditionState(string source, string conditionName,
			int[] attributeIDs);

		void EnableConditionByArea(string[] areas);

		void EnableConditionBySource(string[] sources);

		void DisableConditionByArea(string[] areas);

		void DisableConditionBySource(string[] sources);

		int[] AckCondition(string acknowledgerID,
			string comment,
			string[] sources,
			string[] conditionNames,
			DateTime[] activeTimes,
			int[] cookies);

		/// <summary>
		/// Returns an untyped object, as CreateEventSubscription does. Area-browsing operations are
		/// declared separately in IOpcEventAreaBrowser.
		/// </summary>
		object CreateAreaBrowser();

		#endregion Региональные

		#endregion Functions
	}

	#endregion IOpcEventServer

	#endregion OpcEvent Server interface definition

	#region OPC HDA интерфейсы

	#region Обратный вызов при асинхронном чтении и обновлении

	/// <summary>
	/// DataChange and ReadComplete both carry HdaDataEventArgs, so a handler shared by both tells
	/// them apart only by which event it was attached to.
	/// </summary>
	public interface IOpcHdaCallback
	{
		event OnHdaDataChangeEventHandler DataChange;
		event OnHdaReadCompleteEventHandler ReadComplete;
		event OnHdaCancelCompleteHandler CancelComplete;

		event OnHdaReadAttributesCompleteHandler ReadAttributesComplete;
	}
	#endregion

	#region Browser интерфейс

	public interface IOpcHdaBrowser {
	   	string[] GetEnum(OpcHdaBrowseType browseType);
		void ChangeBrowsePosition(OpcHdaBrowseDirection direction,
			string str);
		string GetItemID(string node);
		string GetBranchPosition();
	}

	#endregion

	#region Инициализация и указание свойств

	public interface IOpcHdaServer {
	   	ItemAttributes GetItemAttributes();
		Aggregates GetAggregates();
		HistorianStatus GetHistorianStatus();
		ItemHandles GetItemHandles(string[] ids, int[] clients);

		int[] ReleaseItemHandles(int[] servers);
		int[] ValidateItemIDs(string[] ids);
		/// <summary>
		/// Filter attributes, operators and values are passed as separate arrays. Per-filter errors
		/// come back through the out array, and the browser is the return value.
		/// </summary>
		IOpcHdaBrowser CreateBrowse(int[] attrIds,
			OpcHdaOperatorCodes[] operators,
			object[] filters,
			out int[] errors);
	}

	#endregion

	#region Синхронное чтение

	public interface IOpcHdaSyncRead
	{
		ReadOpcHdaItems ReadRaw(DateTime startTime, DateTime endTime,
			int numValues, bool bounds, int[] serverItems);
		ReadOpcHdaItems ReadProcessed(DateTime startTime, DateTime endTime,
			TimeSpan ResampleInterval, int[] servers, InSAT.OPC.Aggregate[] aggregates);
		ReadOpcHdaItems ReadAtTime(DateTime[] timeStamps, int[] serverItems);
		ReadOpcHdaModifiedItems ReadModified(DateTime startTime, DateTime endTime,
			int numValues, int[] serverItems);
		ReadOpcHdaAttributes ReadAttribute(DateTime startTime, DateTime endTime,
			int server, int[] attributeIds);
	}

	#endregion

	#region Асинхронное чтение

	/// <summary>
	/// Each read takes a caller-chosen transaction id and returns a CancelIdResults holding a
	/// CancelId and an Errors array. Cancel takes a cancel id.
	/// </summary>
	public interface IOpcHdaAsyncRead
	{
		CancelIdResults ReadRaw(int transactionId, DateTime startTime, DateTime endTime,
				int numValues, bool bounds, int[] serverItems);
		CancelIdResults AdviseRaw(int transactionId, DateTime startTime,
				TimeSpan updateInterval, int[] serverItems);
		CancelIdResults ReadProcessed(int transactionId, DateTime startTime, DateTime endTime,
				TimeSpan resampleInterval, int[] serverItems, InSAT.OPC.Aggregate[] aggregates);

		/// <summary>
		/// Unlike ReadProcessed, this takes no end time but adds a count of intervals.
		/// </summary>
		CancelIdResults AdviseProcessed(int transactionId, DateTime startTime,
				TimeSpan resampleInterval, int[] serverItems, InSAT.OPC.Aggregate[] aggregates,
				int numIntervals);
		CancelIdResults ReadAtTime(int transactionId, DateTime[] timeStamps, int[] serverItems);
		CancelIdResults ReadModified(int transactionId, DateTime startTime, DateTime endTime,
				int numValues, int[] serverItems);
		CancelIdResults ReadAttribute(int transactionId, DateTime startTime,
				DateTime endTime, int server, int[] attributesIds);
		void Cancel(int cancelId);
	
	
	}

	#endregion

	#region Обработка исторических данных

	public interface IHdaClientItem
	{
		string Id { get; }
	}

	public interface IHdaReading
	{
		void OnRead(OpcHdaValues values, int result);
	}

	public interface IHdaAttributeReading
	{
		void OnReadAttribute(OpcHdaAttribute attribute);
	}

	/// <summary>
	/// No read returns data directly: results arrive through the IHdaReading or
	/// IHdaAttributeReading passed in. AdviseRaw returns an opaque object, and Unadvise takes that
	/// same object.
	/// </summary>
	public interface IHdaProcessingItem
	{
		void Unregister();

		bool IsReadable { get; }

		void ReadAtTime(DateTime timeStamp, IHdaReading reading);

		void ReadRaw(DateTime startTime, DateTime endTime, bool bounds,
			int maxValues, IHdaReading reading);

		void ReadAttribute(DateTime startTime, DateTime endTime,
			int attributeId, IHdaAttributeReading reading);

		void ReadModified(DateTime startTime, DateTime endTime,
			int maxValues, IHdaReading reading);

		object AdviseRaw(DateTime startTime, TimeSpan updateInterval,
			IHdaReading reading);

		void Unadvise(object adviseReturned);
	}

	/// <summary>
	/// Indexed by an int aggregate code, the same integer form that AggregatesCreation stores for
	/// aggregate ids.
	/// </summary>
	public interface IHdaRegisteredAggregates
	{
		IHdaProcessingItem this[int aggregate] { get; }
	}

	public interface IHdaProcessing
	{
		/// <summary>
		/// RegisterItem gives one processor for a client item. RegisterAggregates gives an
		/// int-indexed set of processors for the same kind of client item.
		/// </summary>
		IHdaProcessingItem RegisterItem(IHdaClientItem client);
		IHdaRegisteredAggregates RegisterAggregates(IHdaClientItem client);
	}

	public interface IHdaProcessingStorage
	{
		IHdaProcessing Processing { get; }
	}

	#endregion

	#endregion
}
