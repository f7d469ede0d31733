/*
 * Declares the interfaces for item properties, group state, item management, synchronous and
 * asynchronous I/O, data callbacks, locale handling, server access and address-space browsing. It
 * also declares the historical-data enums and callback delegates. Many methods return per-handle
 * int arrays or structs holding arrays. Every enum here starts at 1, so the default value 0 of
 * each names no member.
 */
using System;

using FenlaVio.Opc.Hard;

using InSAT.OPC;

using FenlaVio.Library.Opc;
using FenlaVio.Library.Com;

namespace FenlaVio.Opc.Hard
{
	// Интерфейсные классы необходимые для реализации OPC хранилища

	#region OPC COM server interfaces

	#region IOpcItemProperties

	public interface IOpcItemProperties
	{
		ItemProperty[] QueryAvailableProperties(string itemName);
		GetItemPropertyDef[] GetItemProperties(string itemName, int[] propertyIds);
		string LookupItemId(string itemName, int propertyId);
	}

	#endregion IOpcItemProperties


	#region IOPCGroupStateMgt
	public interface IOPCGroupStateMgt
	{
		TimeSpan UpdateRate { get; set; }
		bool IsActive { get; set; }
		string Name { get; set; }
		TimeSpan TimeBias { get; set; }
		float PercentDeadband { get; set; }
		int Lcid { get; set; }
		int ClientHandle { get; set; }
		int ServerHandle { get; set; }

		object CloneGroup(string name);
	}
	#endregion IOPCGroupStateMgt

	#region IOPCItemMgt

	public interface IOPCItemMgt
	{
		OpcItemAttributes[] ItemAttributes { get; }

		/// <summary>
		/// Returns item results and their HRESULTs together in one ResultArrays struct.
		/// </summary>
		ResultArrays AddItems(OpcItemDef[] itemArray);

		ResultArrays ValidateItems(OpcItemDef[] itemArray,
			bool blobUpdate);

		int[] RemoveItems(int[] servers);

		int[] SetActiveState(int[] servers, bool active);

		int[] SetClientHandles(int[] servers, int[] clients);

		int[] SetDatatypes(int[] servers, Int16[] requestedDatatypes);

	}

	#endregion IOPCItemMgt

	#region IOpcSyncIO

	public interface IOpcSyncIO
	{
		/// <summary>
		/// Each returned OnOpcDataItem carries its own HResult field.
		/// </summary>
		OnOpcDataItem[] Read(int source, int[] serverHandles);
		int[] Write(int[] serverHandles, object[] itemValues);
	}
	#endregion IOpcSyncIO

	#region IOpcAsyncIO2

	public interface IOPCAsyncIO2
	{
		/// <summary>
		/// Returns an int array and passes a cancel id out; Cancel2 takes such an id.
		/// </summary>
		int[] Read(int[] servers, int transactionID, out int cancelID);

		int[] Write(int[] servers, object[] itemValues,
			int transactionID, out int cancelID);

		void Refresh2(int source, int transactionID, out int cancelID);

		void Cancel2(int cancelID);
		bool Enable { get; set; }
	}

	#endregion IOpcAsyncIO2

	#region OnOpcDataCallback интерфейс
	/// <summary>
	/// Интерфейс - обработчик событий для OPC объекта хранилища
	/// </summary>
	public interface IOpcDataCallback
	{
		/// <summary>
		/// Each event has its own delegate and argument type, declared just below.
		/// </summary>
		event OnOpcDataHandler OnOpcData;
		event OnOpcReadHandler OnOpcRead;
		event OnOpcWriteHandler OnOpcWrite;

	}

	public delegate void OnOpcDataHandler(OnOpcDataArgs args);
	public delegate void OnOpcReadHandler(OnOpcReadArgs args);
	public delegate void OnOpcWriteHandler(OnOpcWriteArgs args);
	#endregion

	#region IOPCCommon

	public interface IOPCCommon
	{
		void SetLocaleID(int lcid);
		int GetLocaleID();
		int[] QueryAvailableLocaleIDs();
		string GetErrorString(int error);
		void SetClientName(string name);
	}
	#endregion IOPCCommon

	#region IOpcServer

	public interface IOpcServer
	{
		object AddGroup(string name, bool isActive, TimeSpan requestedUpdateRate,
			int clientHandle, int lcid);
		string GetErrorString(int error, int locale);
		object GetGroupByName(string name);
		OpcServerStatus GetStatus();
		void RemoveGroup(int serverGroup, bool force);

		/// <summary>
		/// Returns untyped objects, as AddGroup and GetGroupByName do.
		/// </summary>
		object[] CreateGroupEnumerator(int scope);
		string[] GetGroupNames(int scope);
	}

	#endregion

	#region IOpcBrowseServerAddressSpace

	public interface IOPCBrowseServerAddressSpace
	{
		/// <summary>
		/// Direction, filter type, data type and access rights are raw Int32 and Int16 codes here,
		/// not enums.
		/// </summary>
		Int32 QueryOrganization();

		void ChangeBrowsePosition(Int32 browseDirection, string str);
		string[] BrowseOPCItemIDs(Int32 browseFilterType, string filterCriteria,
			Int16 dataTypeFilter, Int32 accessRightsFilter);

		string GetItemID(string itemDataID);
		string[] BrowseAccessPaths(string itemID);
	}

	#endregion IOpcBrowseServerAddressSpace

	#region IDotNetOpcServer

	public interface IDotNetOpcServer
	{
		void ShowConfigurator(string fileName);
	}

	public interface IDotNetRegister
	{
		int Id { get; }
	}

	#endregion IDotNetOpcServer

	#endregion OPC COM server interfaces

	#region HDA перечисления

	public enum OpcHdaBrowseDirection {Up = 1, Down, Direct }
	public enum OpcHdaBrowseType{Branch = 1, Leaf, Flat, Items}
	public enum OpcHdaServerStatus { Up = 1, Down, Indeterminate}
	public enum OpcHdaOperatorCodes {Equal = 1, Less, LessEqual, Greater,
										GreaterEqual, NotEqual }
	public enum OpcHdaEditType {Insert = 1, Replace, InsertReplace, Delete }

	#endregion

	#region HDA delegates

	public delegate void OnHdaDataChangeEventHandler(HdaDataEventArgs e);
	public delegate void OnHdaReadCompleteEventHandler(HdaDataEventArgs e);
	public delegate void OnHdaCancelCompleteHandler(HdaCancelEventArgs e);
	public delegate void OnHdaReadAttributesCompleteHandler(HdaReadAttributesEventsArgs e);

	#endregion
}
