namespace AutoPacker
{
	/// <summary>
	/// Marks a class whose fields are unpacked by classification: a field with ClassifiedBy picks
	/// the subclass that is read.
	/// </summary>
	public interface IUsesClassifier
	{
	}
}
