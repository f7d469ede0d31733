// Declares the COM interface of the VKT-7 meter module (VKT7MODULELib, an ActiveX control that is
// not in the repository), with every member its wrapper AxVkt7Helper (002) forwards, its event
// interface and the frame kinds its CommEvent reports. Each method answers a VARIANT: a result code
// (1 or more when done, less than 1 when not; GetLastError then tells why) unless named otherwise.

namespace VKT7MODULELib
{
	public interface IVkt7Helper
	{
		/// <summary>Not 0 while the modem line is up.</summary>
		int m_IsModemConnected { get; }
		/// <summary>Not 0 while the port is open.</summary>
		int m_IsCommPortOpened { get; }
		/// <summary>Opens the line: connect type (0 direct, 1 modem, 2 IP), port or IP port, speed,
		/// modem init string or IP address, phone, dial mode (0 pulse, 1 tone), carrier wait,
		/// number of tries, pause between tries, device timeout in ms.</summary>
		object Connect(object connectType, object commNum, object baudRate, object initStr, object phoneNumber, object dialMode, object timeout, object numOfTry, object errTimeout, object hardwareTout);
		/// <summary>Opens the session with one meter at its net and adapter address.</summary>
		object GetVkt7Connect(object deviceNum, object adapterNum, object connectType, object timeout);
		object InitRemoteModem(object commNum, object baudRate, object initStr, object timeout);
		object InterruptProcess();
		object Disconnect();
		/// <summary>Text of the last error.</summary>
		object GetLastError();
		object GetStrModemMessage();
		/// <summary>Hands out the open line so the other modules on it share it.</summary>
		void GetCommPortPtr(ref object pCommPort);
		void SetCommPortPtr(ref object pCommPort);
		/// <summary>Service info (16 bytes).</summary>
		object GetServiceInfo(ref object pServiceInfo, object timeout);
		object GetStrServiceInfo();
		object GetTunes(ref object pTunes, object timeout);
		object SetTunes(ref object pTunes, object timeout);
		/// <summary>The archive ranges.</summary>
		object GetDateInterval(ref object pStrDateInterval, object timeout);
		object GetStrDateInterval();
		object GetActiveElements(ref object pActElements, object elementsType, object timeout);
		object SetActiveElements(object actElements, object elementsType, object timeout);
		/// <summary>The current values record.</summary>
		object GetCurrent(ref object pCurrentRecord, object timeout);
		/// <summary>One archive record of a type at a date.</summary>
		object GetArchive(object type, object data, ref object pArchRecord, object timeout);
		object GetItogiFlashRecord(object recNo, ref object pRecord, object timeout);
		object GetStrDataRecord();
		object WritePartOfReportHeader(object partNo, object srcString, object timeout);
		object ReadPartOfReportHeader(object partNo, out object pResultStr, object timeout);
		object RestorePrintGroup(object printGroupNo, object timeout);
		object SendEvent(object password, object type, object count);
		/// <summary>Starts CommEvent for each frame.</summary>
		void EnableCommEvents();
	}

	/// <summary>The module's outgoing events.</summary>
	public interface _IVkt7HelperEvents
	{
		/// <summary>A frame of count bytes was sent or received (type: a TVKT72FrameKind).</summary>
		void CommEvent(int type, int count);
	}
}

namespace AxVKT7MODULELib
{
	/// <summary>The frame kinds CommEvent reports.</summary>
	public enum TVKT72FrameKind
	{
		FRKSended = 0,
		FRKRecieved = 1
	}
}
