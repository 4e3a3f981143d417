namespace OltCommunicationLib.IxnedexDiscoveryProtocol
{
	/// <summary>
	/// The various packet types for the proprietary
	/// Discovery Protocol
	/// </summary>
	public enum PacketType : ushort
	{
		/// <summary>
		/// Hail
		/// </summary>
		Hail = 0x0001,
		/// <summary>
		/// HailReply
		/// </summary>
		HailReply = 0x0002,
		/// <summary>
		/// Assign
		/// </summary>
		Assign = 0x0003
	}
}
