namespace OltCommunicationLib
{
	/// <summary>
	/// Possible connection types
	/// </summary>
	public enum ConnectionType
	{
		/// <summary>
		/// Ethernet connection
		/// </summary>
		Ethernet,
		/// <summary>
		/// Comtrol 1-port or 2-port RS232 to ethernet converter
		/// </summary>
		Comtrol,
		/// <summary>
		/// Direct RS232-to-OLT connection
		/// </summary>
		Serial
	}
}
