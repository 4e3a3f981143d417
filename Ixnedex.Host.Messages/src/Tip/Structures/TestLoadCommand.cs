/*
 * Byte command codes 0 to 2: clear, load data, then run the loaded data.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TestLoadCommand : byte
    {
        Clear = 0,
        LoadData = 1,
        RunData = 2,
    }
}
