using System;

namespace OltCommunicationLib
{
	/// <summary>
	/// By default the settings give a 1.5 second response timeout, no delay between messages, no
	/// retries, and no exception when a return code reports failure.
	/// </summary>
	public class OltCommunicationSettings
	{
		public TimeSpan DefaultResponseTimeout { get; set; }
		public TimeSpan DelayBetweenMessages { get; set; }
		public int TimeoutRetries { get; set; }
		/// <summary>
		/// How often a request is sent again when the reply says the OLT had no OAM bandwidth.
		/// </summary>
		public int OamBandwidthErrorRetries { get; set; }

		public bool ThrowExceptionOnFailedReturnCodes { get; set; }

		private static TimeSpan DefaultTimeout = new TimeSpan(0, 0, 0, 1, 500);

		public OltCommunicationSettings()
		{
			DefaultResponseTimeout = DefaultTimeout;
			DelayBetweenMessages = new TimeSpan(0);
			TimeoutRetries = 0;
			ThrowExceptionOnFailedReturnCodes = false;
		}
	}
}
