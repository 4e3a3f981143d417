namespace OltCommunicationLib
{
	/// <summary>
	/// Possible states for the MessageCorellator object
	/// </summary>
	public enum MessageCorellatorState
	{
		/// <summary>
		/// No response has been received yet
		/// </summary>
		NoResponse,
		/// <summary>
		/// We are receiving a multi-part response
		/// </summary>
		CollectingMultiPart,
		/// <summary>
		/// The response is complete
		/// </summary>
		Complete
	}
}
