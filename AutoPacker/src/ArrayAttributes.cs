namespace AutoPacker
{
	/// <summary>
	/// Tells how an array is sized when restored from bytes.
	/// </summary>
	public enum ArrayAttributes
	{
		FixedSize, //Attributes on the array that determine how it should be constructed to restore from bytes
		DynamicSize, 
	}
}
