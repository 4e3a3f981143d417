/*
 * A byte range kept as a pair: First is the start offset and Second is the width.
 */
namespace SharedControls.MessageMutator
{
    public class SelectedByteRange : Utilities.Pair<int, int>
    {
        public int Width { get { return Second; } }
        public int Start { get { return First; } }
    }
}
