/*
 * Declares four small enums for CLI path type, path port, LlidState and PendState values; there is
 * no logic here.
 */
using Utilities;
using OltCommunicationLib;
using System.Net.Sockets;

namespace OltMessages.HostUtilities
{
	public enum CliPathType { Bcast, Source, DnUni, UpUni, Mcast, Unknown };
	public enum CliPathPort { PON0, LNP0, PON1, LNP1 };
	public enum LlidState { InService, Unassigned, SlaDisabled };
	public enum PendState { Yes, No };
}
