namespace Utilities
{
    /// <summary>
    /// A labelled node of a selection tree: either a SelectionTreeBranch holding further nodes or a
    /// SelectionTreeValue holding something to pick (see SelectionTreeNodeToMenuConverter).
    /// </summary>
    public abstract class SelectionTreeNode<T>
    {
        public string Label { get; set; }

        protected SelectionTreeNode(string label)
        {
            Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
