#region Imports

using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Forward error correction mode
	/// </summary>
	public enum FecMode : byte
	{
		/// <summary>
		/// Off
		/// </summary>
		Off = (byte)0,

		/// <summary>
		/// On Globally
		/// </summary>
		On = (byte)1,

		/// <summary>
		/// On For Link
		/// </summary>
		PerLink = (byte)2,

		/// <summary>
		/// On for Onu
		/// </summary>
		PerOnu = (byte)3,
	}
}
