/*
 * Declares the event-sink delegate and three enums. Each enum starts at 1, so the default value 0
 * names no member.
 */
using FenlaVio.Opc.Hard;

using FenlaVio.Library.Opc;
using FenlaVio.Library.Com;

namespace FenlaVio.Opc.Hard
{
	public delegate void OpcEventEventDelegate(object sender, OpcEventEventArgs args);

	public enum OpcEventServerState {Running = 1, Failed, NoConfig,
										Suspended, Test}
	public enum OpcAEBrowseType { Area = 1, Source}
	public enum OpcAEBrowsedDirection {Up = 1, Down, To}
}
