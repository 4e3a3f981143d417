namespace Utilities
{
	public enum MMTimerMode : int
	{
		OneShot = 0,
		Periodic = 1
	}

	/// <summary>
	/// Limits of the supported timer period.
	/// </summary>
	public struct MMTimerCaps
	{
		public int periodMin;	// minimum period supported
		public int periodMax;	// maximum period supported
	}
}
