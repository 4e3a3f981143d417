namespace PcHostGui
{
	/// <summary>
	/// The kind of value an OLT filter action takes as its parameter.
	/// </summary>
	public enum FilterParameterTypes
	{
		None
	}
}
