/*
 * Two operations, Add and And, for modifying a value.
 */
namespace AutoPacker
{
	public enum ModifyByOp
	{
		Add,
		And,
	}
}
