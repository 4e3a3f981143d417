namespace Utilities
{
    /// <summary>
    /// A leaf node carrying the value picked when it is chosen.
    /// </summary>
    public class SelectionTreeValue<T> : SelectionTreeNode<T>
    {
        public T Value { get; set; }

        public SelectionTreeValue(string label, T value)
            : base(label)
        {
            Value = value;
        }

        /// <summary>
        /// Labels the node with the value's text.
        /// </summary>
        public SelectionTreeValue(T value)
            : this(value == null ? string.Empty : value.ToString(), value)
        {
        }
    }
}
