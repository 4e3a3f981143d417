namespace OltMessages
{
	/// <summary>
	/// Return codes found in ref-0725 rev 69 TABLE 4-5
	/// </summary>
	public enum ReturnCodes : ushort
	{
		/// <summary>
		/// Command Success
		/// </summary>
		Ok                      = 0,
		/// <summary>
		/// The command is not defined for the ONU that received
		/// it.
		/// </summary>
		CommandNotSupported     = 1,
		/// <summary>
		/// Id is unknown
		/// </summary>
		IdUnknown               = 2,
		/// <summary>
		/// A parameter is out of range or otherwise unacceptable.
		/// </summary>
		ParameterOutOfRange     = 3,
		/// <summary>
		/// Command failed for some reason.
		/// </summary>
		CommandFailed           = 4,
		/// <summary>
		/// A buffer or queue is full
		/// </summary>
		NotEnoughResources      = 5,
		/// <summary>
		/// Not applicable in the current configuration, e.g., a
		/// Set Logical Link command.
		/// </summary>
		NotApplicable           = 6,
		/// <summary>
		/// No other mention of this.  This seems to be a ref-0769
		/// code that is being experimented with.
		/// </summary>
		UnknownError            = 7,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 8
		/// </summary>
		CommandTooShort         = 8,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 9
		/// </summary>
		MoreToCome              = 9,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 10
		/// </summary>
		NoOAMBandwidth          = 10,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 11
		/// </summary>
		NoOnuResponse           = 11,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 12
		/// </summary>
		WrongMode               = 12,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 13
		/// </summary>
		OnuReturnedError        = 13,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 14
		/// </summary>
		MultiPart               = 14,
		/// <summary>
		/// The OLT CLI spec has this player registered as return code
		/// 15
		/// </summary>
		MultiPartLast           = 15,
		/// <summary>
		/// Undefined
		/// </summary>
		Undefined               = 65535
	}
}
