using VelvaLin.Alarms;
using OltCommunicationLib;

namespace OltMessages.HostUtilities
{
	/// <summary>
	/// Provisioning class for alarms
	/// </summary>
	public class ProvAlarm : ProvBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ProvAlarm()
		{
		}
	}


	/// <summary>
	/// Class for management of alarms
	/// </summary>
	public class ManagementAlarm
	{
	}
}
