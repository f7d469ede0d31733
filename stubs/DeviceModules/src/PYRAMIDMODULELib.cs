// Declares the COM interface of the Pyramid meter module (PYRAMIDMODULELib, an ActiveX control
// that is not in the repository), with the members its wrapper AxCPyramidHelper (001) forwards.
// Every member answers a VARIANT: a return code (0 ok, -1 device not found, -2 fatal error) unless
// named otherwise.

namespace PYRAMIDMODULELib
{
	public interface ICPyramidHelper
	{
		/// <summary>Positive while the modem line is up.</summary>
		object m_IsModemConnected { get; }
		/// <summary>Loads the transport and Pyramid libraries from the given folders.</summary>
		object LoadLibraries(object vTransportPath, object vPyramidPath);
		/// <summary>Opens the line: connect type (0 direct, 1 modem, 2 IP), port or IP port, speed,
		/// modem init string or IP address, phone, dial mode (0 pulse, 1 tone), timeout.</summary>
		object GetHardwareConnect(object vConnectType, object vPortNum, object vBaudRate, object vInitStr, object vPhone, object vDialMode, object vOperationTout, object vReserved1, object vReserved2);
		/// <summary>Hands out the open line so other modules on it can share it.</summary>
		object GetPtrOnCommPort(ref object pCommPort);
		object SetPtrOnCommPort(object pCommPort);
		object SetExchangeParams(object vPassword, object vNetAddress, object vRepeatTout, object vTryCnt);
		object GetDeviceVersion(ref object pPyramidVersion, ref object pDeviceVersion);
		object LoadBinDescript(object vPath);
		/// <summary>Reads one item: 0..10 a data status, -1 device not found, -2 fatal error.</summary>
		object ReadItem(object vId, ref object pvService1, ref object pvService2, ref object pvValue);
		object WriteItem(object vId, object vService1, object vService2, object vValue);
		object InterruptProcess();
		object Disconnect();
		/// <summary>Text of the last error.</summary>
		object GetLastError();
	}

	/// <summary>The module's outgoing events; the wrapper handles none.</summary>
	public interface _ICPyramidHelperEvents
	{
	}
}
