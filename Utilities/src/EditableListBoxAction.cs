/*
 * Lists six list-editing commands: open, add, duplicate, remove, and move up or down.
 */
namespace Utilities
{
    public enum EditableListBoxAction
    {
        Open,
        Add,
        Duplicate,
        Remove,
        Up,
        Down
    }
}
