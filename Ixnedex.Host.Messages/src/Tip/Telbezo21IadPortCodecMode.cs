namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///  TELBEZO 2.1 IAD Port Codec Mode
	/// </summary>
	public enum Telbezo21IadPortCodecMode : uint
	{
		/// <summary>
		///  G.711 A
		/// </summary>
		G711a		= 0,
		/// <summary>
		///  G.729
		/// </summary>
		G729 		= 1,
		/// <summary>
		///  G.711 U
		/// </summary>
		G711u   	= 2,
		/// <summary>
		///  G.723
		/// </summary>
		G723   		= 3,
		/// <summary>
		///  G.726
		/// </summary>
		G726   		= 4,
		/// <summary>
		///  T.38
		/// </summary>
		T38   		= 5,
	}
}
