namespace OltMessages
{
	/// <summary>
	/// ONU types for static registration
	/// </summary>
	public enum StaticRegistrationOnuTypes : byte
	{
		/// <summary>
		/// No type
		/// </summary>
		None         = 0,
		/// <summary>
		/// Native ONU
		/// </summary>
		Ixnedex     = 1,
		/// <summary>
		/// Interop ONU
		/// </summary>
		Interop      = 2,
		/// <summary>
		/// Extended interop ONU
		/// </summary>
		KTExtInterop = 4,
		/// <summary>
		/// Third-party ONU
		/// </summary>
		Velbenex        = 8,
		/// <summary>
		/// Third-party ONU
		/// </summary>
		Lorretor          = 16
	}

	/// <summary>
	/// Protection states for static registration
	/// </summary>
	public enum StaticRegistrationProtectionState : byte
	{
		/// <summary>
		/// Standby
		/// </summary>
		Standby = 0,
		/// <summary>
		/// Working
		/// </summary>
		Working = 1
	}

	/// <summary>
	/// Report formats for static registration
	/// </summary>
	public enum StaticRegistrationReportFormat : byte
	{
		/// <summary>
		/// No format
		/// </summary>
		None     = 0,
		/// <summary>
		/// Native format
		/// </summary>
		Ixnedex = 1,
		/// <summary>
		/// TELBEZO format
		/// </summary>
		Telbezo      = 2,
		/// <summary>
		/// NTT format
		/// </summary>
		Ntt      = 4,
		/// <summary>
		/// Manual
		/// </summary>
		Manual   = 8
	}
}
