/*
 * Declares the plain data carriers passed across the server-side alarm-and-event, historical-data
 * and item-management interfaces. These carriers are event payloads, filters, statuses, historical
 * values, attributes, modification records and item results. Most types hold only public fields or
 * parallel arrays and do no work. AggregatesCreation and AttributeCreation are the exception: they
 * turn arrays of per-entry objects into column-wise Aggregates and ItemAttributes. Several
 * constructors start their arrays empty rather than null.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

using InSAT.OPC;

using FenlaVio.Library.Com;
using FenlaVio.Library.Opc;


namespace FenlaVio.Opc.Hard
{
	// Event classes

	#region Опрос событий

	public class QueryEventCategoriesRess {

		/// <summary>
		/// Both arrays stay null until a caller assigns them, because the constructor sets nothing.
		/// </summary>
		public int[] EventCategories;
		public string[] EventCategoryDescs;

		public QueryEventCategoriesRess() { }
	
	}

	public class QueryEventAttributesRess {

		public int[] AttrIDs;
		public string[] AttrDescs;
		public FenlaVio.Library.Com.VarType[] AttrTypes;

		public QueryEventAttributesRess() { }
	
	}

	public class TranslateToItemIDsRess {
	
		/// <summary>
		/// All three arrays start null, and nothing here keeps their lengths equal.
		/// </summary>
		public string[] AttrItemIDs;
		public string[] NodeNames;
		public Guid[] CLSIDs;

		public TranslateToItemIDsRess() { }
	
	}

	#endregion

	#region Класс для передачи параметров события

	/// <summary>
	/// Read-only bundle passed to OpcEventEventDelegate handlers. The OnEventStruct is held by
	/// reference, so a handler that changes its fields changes what everyone holding the same args
	/// object sees.
	/// </summary>
	public class OpcEventEventArgs : System.EventArgs {

		int _clientSubscription;
		bool _refresh;
		bool _lastRefresh;
		OnEventStruct _events;

		public OpcEventEventArgs(int clientSubscription, 
							     bool refresh, 
			                     bool lastRefresh, 
			                     OnEventStruct events)
		{
			
			_clientSubscription = clientSubscription;
			_refresh = refresh;
			_lastRefresh = lastRefresh;
			_events = events;		
		}

		public int clientSubscription
		{
			get { return _clientSubscription; }
		}

		public bool refresh
		{
			get { return _refresh; }
		}

		public bool lastRefresh
		{
			get { return _lastRefresh; }
		}

		public OnEventStruct events
		{
			get { return _events; }
		}
	}

	#endregion

	#region Класс для фильтрации событий

	/// <summary>
	/// Its fields match the parameters of IOpcEventSubscriptionMgt.SetFilter, and GetFilter returns
	/// this type. The arrays start null, so readers must handle null as well as empty lists.
	/// </summary>
	public class AEFilter
	{
		public int EventType;
		public int[] EventCategories;
		public int LowSeverity;
		public int HighSeverity;
		public string[] AreaList;
		public string[] SourceList;

		public AEFilter() { }
	}

	#endregion

	#region Class для состояния сервера событий

	/// <summary>
	/// Every field starts at its type default: DateTime.MinValue for the times, null for VendorInfo
	/// and 0 for ServerState. Zero is not a named OpcEventServerState member, because that enum
	/// starts at 1.
	/// </summary>
	public class OpcEventServerStatus {

		public System.DateTime StartTime;
		public System.DateTime CurrentTime;
		public System.DateTime LastUpdateTime;
		public OpcEventServerState ServerState;
		public short MajorVersion;
		public short MinorVersion;
		public short BuildNumber;
		public string VendorInfo;

		public OpcEventServerStatus() {}
	}
		
	#endregion

	#region Указывает атрибуты события

	/// <summary>
	/// IOpcEventServer.GetConditionState returns this type in arrays. SCs and EventAttrs start
	/// null.
	/// </summary>
	public class OpcConditionState {

		public short State;
		public string ActiveSubCondition ;
		public string ASCDefinition;
		public int ASCSeverity ;
		public string ASCDescription ;
		public short Quality;
		public System.DateTime  LastAckTime;
		public System.DateTime SubCondLastActive ;
		public System.DateTime CondLastActive ;
		public System.DateTime CondLastInactive ;
		public string AcknowledgerID ;
		public string Comment ;
		public SC[] SCs;
		public EventAttr[] EventAttrs;

		public OpcConditionState(){}

		public class SC {
			public string Name;
			public string Definition;
			public int Severity;
			public string Description;

			public SC() {}
		}

		/// <summary>
		/// EventAttribute is untyped, so readers cast it to whatever the attribute needs.
		/// </summary>
		public class EventAttr {

			public object EventAttribute;
			public int Error;

			public EventAttr() {}
		}
	}

	#endregion

	#region Событие

	/// <summary>
	/// Payload carried by OpcEventEventArgs. NumEventAttrs is a separate count that nothing here
	/// derives from EventAttributes.Length, so whoever fills the object keeps the two consistent.
	/// </summary>
	public class OnEventStruct {
		public short ChangeMask;
		public short NewState;
		public string Source;
		public System.DateTime Time;
		public string Message;
		public int EventType;
		public int EventCategory;
		public int Severity;
		public string ConditionName;
		public string SubconditionName;
		public short Quality;
		public bool AckRequired;
		public System.DateTime ActiveTime;
		public int Cookie;
		public int NumEventAttrs;
		public object[] EventAttributes;
		public string ActorID;

		public OnEventStruct(){}
	}
		
	#endregion
		
	// End of Event classes

	// HDA hard interface elements

	#region Типы историй

	public class HdaAggregate {
	
		/// <summary>
		/// Id starts at enum value 0 and both strings start empty, so AggregatesCreation.FromArray
		/// copies empty strings, not nulls, from a default instance.
		/// </summary>
		public InSAT.OPC.Aggregate Id = 0;
		public string Name = string.Empty;
		public string Description = string.Empty;

		public HdaAggregate() {}
		public HdaAggregate(InSAT.OPC.Aggregate id, string name, string description) {
			Id = id;
			Name = name;
			Description = description;
		}
	
	}

	/// <summary>
	/// The constructor starts every array empty, not null, so Length can be read on a fresh
	/// instance.
	/// </summary>
	public class Aggregates {
	
		public int[] Ids;
		public string[] Names;
		public string[] Descriptions;

		public Aggregates() {
			Ids = new int[0];
			Names = new string[0];
			Descriptions = new string[0];
		}

	}

	public class AggregatesCreation {

		/// <summary>
		/// Each get builds a new instance from a zero-length array. The FromArrays check passes
		/// because all three lengths are 0. Changing one result does not affect later gets.
		/// </summary>
		public static Aggregates Empty {
			get { return FromArray(new HdaAggregate[0]); }
		}

		/// <summary>
		/// Wraps the given arrays without copying them, so later changes to the caller's arrays
		/// show through. A null array throws NullReferenceException when its Length is read.
		/// </summary>
		public static Aggregates FromArrays(int[] ids,
			string[] names, string[] descs) {

			int nIds = ids.Length;
			int nNames = names.Length;
			int nDescs = descs.Length;

			// Example: ids of 3, names of 3 and descs of 2 elements fail this check and throw
			// System.Exception, whose message lists the sizes 3, 3 and 2.
			if (!(nIds == nNames && nIds == nDescs))
				throw new Exception(
					string.Format(
					"Размеры входных массивов должны быть равны; ids[{0}]; names[{1}]; descs[{2}]",
					nIds, nNames, nDescs)
					);

			Aggregates ret = new Aggregates();
			ret.Ids = ids;
			ret.Names = names;
			ret.Descriptions = descs;
			return ret;
		}

		/// <summary>
		/// Transposes per-aggregate objects into three arrays of length n before calling
		/// FromArrays, so the length check there always passes. A null element throws
		/// NullReferenceException.
		/// </summary>
		public static Aggregates FromArray(HdaAggregate[] aggregArray) {
		
			int n = aggregArray.Length;
			int[] ids = new int[n];
			string[] names = new string[n];
			string[] descs = new string[n];

			for (int i = 0; i < n; ++i) {
				// The enum is stored as its int value, so Ids carry the raw numeric codes of
				// InSAT.OPC.Aggregate.
				ids[i] = (int)aggregArray[i].Id;
				names[i] = aggregArray[i].Name;
				descs[i] = aggregArray[i].Description;
			}
			return FromArrays(ids, names, descs);
		}
	}

	#endregion
		 
	#region Атрибуты Item-а 

	/// <summary>
	/// Defaults are Id 0, empty strings and VarType value 0, so a default instance brings no nulls
	/// into AttributeCreation.FromArray.
	/// </summary>
	public class ItemAttribute {
	
		public int Id = 0;
		public string Name = string.Empty;
		public string Description = string.Empty;
		public VarType Type = 0;

		public ItemAttribute() {}
	}

	public class ItemAttributes {
	
		public int[] Ids;
		public string[] Names;
		public string[] Descriptions;
		public VarType[] Types;

		public ItemAttributes() {
			Ids = new int[0];
			Names = new string[0];
			Descriptions = new string[0];
			Types = new VarType[0];
		}

	}
	
	
	public class AttributeCreation {

		/// <summary>
		/// Wraps the four arrays by reference and, unlike AggregatesCreation.FromArrays, compares
		/// no lengths. Callers pass equal-length arrays if index i is to describe one attribute.
		/// </summary>
		public static ItemAttributes FromArrays(int[] ids, string[] names,
			string[] descs, VarType[] types) {

			ItemAttributes ret = new ItemAttributes();
			ret.Ids = ids;
			ret.Names = names;
			ret.Descriptions = descs;
			ret.Types = types;
			return ret;
		}

		/// <summary>
		/// Fills four arrays of length n, so the result is always aligned. An empty input gives
		/// four empty arrays.
		/// </summary>
		public static ItemAttributes FromArray(ItemAttribute[] attrs) {
		
			int n = attrs.Length;
			int[] ids = new int[n];
			string[] names = new string[n];
			string[] descs = new string[n];
			VarType[] types = new VarType[n];

			for (int i = 0; i < n; ++i) {
				ids[i] = attrs[i].Id;
				names[i] = attrs[i].Name;
				descs[i] = attrs[i].Description;
				types[i] = attrs[i].Type; 
			}
			
			return FromArrays(ids, names, descs, types);
		}

	}

	#endregion

	#region Идентификаторы отменённых запросов на чтение

	/// <summary>
	/// CancelId starts at 0 and Errors at null. Every IOpcHdaAsyncRead read method returns this
	/// type.
	/// </summary>
	public class CancelIdResults {
	
		public int CancelId = 0;

		public int[] Errors;

		public CancelIdResults() {}
	}

	#endregion

	#region Событие отмены в hard интерфейсе

	public class HdaCancelEventArgs : System.EventArgs {
	
		int _cancelId = 0;
		

		public HdaCancelEventArgs(int cancelId) {
			_cancelId = cancelId;
		}

		public int CancelId {
			
			get { return _cancelId; }
		}
	}

	#endregion

	#region Событие генерируемое при успешном асинхронном чтении

	/// <summary>
	/// Used by both the DataChange and the ReadComplete delegate. Items and Errors are kept by
	/// reference and stay null if null is passed.
	/// </summary>
	public class HdaDataEventArgs : System.EventArgs {
	
		int _transactionId = 0;
		OpcHdaItem[] _items = null;
		int[] _errors = null;

		public HdaDataEventArgs(int transactionId, OpcHdaItem[] items,
			int[] errors) {
			_transactionId = transactionId;
			_items = items;
			_errors = errors;
		}

		public int TransactionId {
			get { return _transactionId; }
		}

		public OpcHdaItem[] Items {
			get { return _items; }
		}

		public int[] Errors {
			get { return _errors; }
		}
	}
	#endregion

	#region Событие генерируемое при успешном асинхронном чтении атрибутов значений

	/// <summary>
	/// The arrays are held by reference, and their lengths are not checked against each other.
	/// </summary>
	public class HdaReadAttributesEventsArgs : System.EventArgs {
	
		int _transactionId = 0;
		int _itemHandle = 0;
		OpcHdaAttribute[] _attrs = null;
		int[] _errors = null;

		public HdaReadAttributesEventsArgs(int transactionId,
			int itemHandle,
			OpcHdaAttribute[] attributes,
			int[] errors) {
			_transactionId = transactionId;
			_itemHandle = itemHandle;
			_attrs = attributes;
			_errors = errors;
		}

		public int TransactionId {
			get { return _transactionId; }
		}

		public int ItemHandle {
			get { return _itemHandle; }
		}

		public OpcHdaAttribute[] Attributes {
			get { return _attrs; }
		}

		public int[] Errors {
			get { return _errors; }
		}

	}

	#endregion

	#region Статус исторического сервера

	/// <summary>
	/// Defaults describe an indeterminate server. CurrentTime is read in UTC when the instance is
	/// built, StartTime is DateTime.MinValue, MaxReturnValues is int.MaxValue and VendorInfo is a
	/// fixed string.
	/// </summary>
	public class HistorianStatus {
	
		public OpcHdaServerStatus Status = OpcHdaServerStatus.Indeterminate;
		public string StatusString = string.Empty;
		public DateTime CurrentTime = DateTime.UtcNow;
		public DateTime StartTime = DateTime.MinValue;
		public int MaxReturnValues = int.MaxValue;
		public short MajorVersion = 0;
		public short MinorVersion = 0;
		public short BuildNumber = 0;
		public string VendorInfo = "InSAT";

		public HistorianStatus(){}
	}

	#endregion

	#region Handle-ы активных Item-ов

	public class ItemHandles {
	
		public int[] Servers;
		public int[] Errors;

		public ItemHandles() {
			Servers = new int[0];
			Errors = new int[0];
		}

		/// <summary>
		/// A null argument leaves the matching field null rather than empty.
		/// </summary>
		public ItemHandles(int[] servers, int[] errors) {
			Servers = servers;
			Errors = errors;
		}
	}

	#endregion

	#region Значения одного Item-а за указанный период

	/// <summary>
	/// The default constructor starts all three arrays empty, not null.
	/// </summary>
	public class OpcHdaValues {
	
		public DateTime[] TimeStamps;
		public int[] Qualities;
		public object[] Values;

		public OpcHdaValues() {
			TimeStamps = new DateTime[0];
			Qualities = new int[0];
			Values = new object[0];
		}

		/// <summary>
		/// The three arrays are kept by reference, and index i of each describes the same sample.
		/// </summary>
		public OpcHdaValues(DateTime[] timestamps, int[] qualities, object[] values) {
			TimeStamps = timestamps;
			Qualities = qualities;
			Values = values;
		}

	}

	public class OpcHdaItem : OpcHdaValues {
	
		public int Client = 0;
		public int Aggregate = 0;

		public OpcHdaItem() {}
		/// <summary>
		/// Reuses the source's three arrays instead of copying them, so the item and its source
		/// share storage. Client and Aggregate stay 0, and a null source throws
		/// NullReferenceException.
		/// </summary>
		public OpcHdaItem(OpcHdaValues values) : base(values.TimeStamps, values.Qualities, values.Values){}
	}

	public class ReadOpcHdaItems {
	
		public OpcHdaItem[] items;
		public int[] errors;

		public ReadOpcHdaItems() {
		
			items = new OpcHdaItem[0];
			errors = new int[0];
		}
	}

	#endregion

	#region Корректировки для Item-а (модификация чтения исторических данных)

	public class OpcHdaModifiedItem {
	
		public int Client = 0;
		public DateTime[] TimeStamps;
		public int[] Qualities;
		public object[] Values;
		public DateTime[] ModificationTimes;
		public OpcHdaEditType[] EditTypes;
		public string[] Users;

		public OpcHdaModifiedItem() {
		
			TimeStamps = new DateTime[0];
			Qualities = new int[0];
			Values = new object[0];
			ModificationTimes = new DateTime[0];
			EditTypes = new OpcHdaEditType[0];
			Users = new string[0];
		}
	}

	public class ReadOpcHdaModifiedItems {
	
		public OpcHdaModifiedItem[] Items;
		public int[] Errors;

		public ReadOpcHdaModifiedItems() {
			Items = new OpcHdaModifiedItem[0];
			Errors = new int[0];
		}
	}

	#endregion

	#region Атрибуты одного Item-а за указанный период

	public class OpcHdaAttributeValues {
	
		public DateTime[] TimeStamps;
		public object[] Values;

		public OpcHdaAttributeValues() {
			TimeStamps = new DateTime[0];
			Values = new object[0];
		}
	}

	/// <summary>
	/// Adds Client and Id, both 0 by default. This is the type IHdaAttributeReading.OnReadAttribute
	/// receives.
	/// </summary>
	public class OpcHdaAttribute : OpcHdaAttributeValues {
	
		public int Client = 0;
		public int Id = 0;

		public OpcHdaAttribute() {}
	}

	public class ReadOpcHdaAttributes {
	
		public OpcHdaAttribute[] Attributes;
		public int[] errors;

		public ReadOpcHdaAttributes() {
		
			Attributes = new OpcHdaAttribute[0];
			errors = new int[0];
		}
	}

	#endregion

	/// <summary>
	/// Stores the given id as-is, null included, and exposes it only through a getter.
	/// </summary>
	public class HdaClientItem : IHdaClientItem {
	
		
		string _id;

		public HdaClientItem(string id) {
			_id = id;
		}

		#region IHdaClientItem Members

		public string Id {
			get { return _id; }	
		}
		#endregion
	}

	#region OnOpcDataCallback интерфейс

	/// <summary>
	/// HResult stays 0 unless assigned, including after the four-argument constructor, which sets
	/// only the other four fields.
	/// </summary>
	public class OnOpcDataItem {
	
		public int ClientHandle = 0;
		public DateTime Time;
		public short Quality;
		public object Value;
		public int HResult = 0;

		public OnOpcDataItem() {}
		public OnOpcDataItem(int clientHandle, DateTime time, short quality, 
			object value) {
			ClientHandle = clientHandle;
			Time = time;
			Quality = quality;
			Value = value;
		}
	}

	/// <summary>
	/// Data is an untyped ArrayList, so nothing here restricts its element type.
	/// </summary>
	public class OnOpcDataArgs {

		public int TransId;
		public System.Collections.ArrayList Data;

		public OnOpcDataArgs(int transId, System.Collections.ArrayList data) {
			TransId = transId;
			Data = data;
		}
	
	}

	public class OnOpcReadArgs {

		public int TransId;
		public System.Collections.ArrayList Data;

		public OnOpcReadArgs(int transId, System.Collections.ArrayList data) {
			TransId = transId;
			Data = data;
		}
	
	}

	public class OnOpcWriteArgs {

		public int TransId;
		
		public int[] Handles;
		public int[] Errors;

		public OnOpcWriteArgs(int transId, int[] handles, int[] errors) {
			TransId = transId;
			Handles = handles;
			Errors = errors;
		}
	
	}
	#endregion

	#region Резульат OpcItemMgt.AddItem

	/// <summary>
	/// Holds two array references, so copies of this struct share the same arrays.
	/// IOPCItemMgt.AddItems and ValidateItems return it.
	/// </summary>
	public struct ResultArrays
	{

		public OpcItemResult[] OpcItemResults;
		public int[] HResults;

		public ResultArrays(OpcItemResult[] itemResults, int[] errors)
		{
			OpcItemResults = itemResults;
			HResults = errors;
		}
	}

	#endregion

	public struct ItemProperty
	{
		public int Id;
		public string Description;
		public VarType DataType;

		/// <summary>
		/// Chains to the three-argument constructor with an empty description, whereas
		/// default(ItemProperty) has a null Description.
		/// </summary>
		public ItemProperty(int id, VarType dataType)
			: this(id, dataType, "")
		{
		}

		public ItemProperty(int id, VarType dataType, string description)
		{
			this.Id = id;
			this.DataType = dataType;
			this.Description = description;
		}

	}

	public struct GetItemPropertyDef
	{
		public object Data;
		public int HResult;

		public GetItemPropertyDef(object data, int hresult)
		{
			this.Data = data;
			this.HResult = hresult;
		}
	}

	#region OpcItemAttributes

	public struct OpcItemAttributes
	{
		public string AccessPath;
		public string ItemId;
		public bool IsActive;
		public int ClientHandle;
		public int ServerHandle;
		public int AccessRights;
		public VarType RequestedDataType;
		public VarType CanonicalDataType;
		public OpcEuType EuType;

		public object EuInfo;

	}

	#endregion

	#region OpcItemDef

	public struct OpcItemDef
	{
		public string AccessPath;
		public string ItemID;
		public bool Active;
		public int Client;
		public byte[] Blobs;
		public short RequestedDataType;
	}

	#endregion

	#region OpcItemResult

	public struct OpcItemResult
	{
		public int Server;
		public short CanonicalDataType;
		public int AccessRights;
		public byte[] Blobs;
	}

	#endregion

	#region IOPCServer

	public class OpcServerStatus
	{
		public int ServerState;
		public int GroupCount;
		public int BandWidth;
		public short BuildNumber;
		public short Reserved;

		/// <summary>
		/// Static, so it is set once when the type initializes and every instance shares the same
		/// StartTime. CurrentTime and LastUpdateTime are instead read for each instance at
		/// construction.
		/// </summary>
		private static DateTime startTime = DateTime.UtcNow;

		public DateTime StartTime = startTime;
		public DateTime CurrentTime = DateTime.UtcNow;
		public DateTime LastUpdateTime = DateTime.Now;
		public short MajorVersion = 5;
		public short MinorVersion = 1;
		public string VendorInfo = "Insat";

		public OpcServerStatus(){}

	}
	#endregion

	#region IOpcItemProperties

	public struct AvailableProperties
	{
		public int[] PropertyIds;
		public string[] PropertyDescriptions;
		public Int16[] DataTypes;

		public AvailableProperties(int[] ids, string[] descriptions, Int16[] types)
		{
			this.PropertyIds = ids;
			this.PropertyDescriptions = descriptions;
			this.DataTypes = types;
		}

	}

	#endregion

	/// <summary>
	/// HResults stays null until assigned, and no constructor sets it.
	/// </summary>
	public class ResultErrors
	{
		public int[] HResults;
	}

}
