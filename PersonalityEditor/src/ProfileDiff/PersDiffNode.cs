using System.Collections.Generic;

using PersonalityEditor;

namespace PersonalityEditor.ProfileDiff
{
    /// <summary>
    /// This class represents a single node in a profile diff tree.
    /// </summary>
    public class PersDiffNode
    {
        /// <summary>
        /// Gets the current status of this node.
        /// </summary>
        public PersDiffStatus Status { get; private set; }

        /// <summary>
        /// Gets the left-hand of the profile diff.
        /// </summary>
        public PersNode LeftNode { get; private set; }

        /// <summary>
        /// Gets the right-hand of the profile diff.
        /// </summary>
        public PersNode RightNode { get; private set; }

        /// <summary>
        /// Gets the list of child nodes.
        /// </summary>
        public List<PersDiffNode> Children { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersDiffNode"/> class.
        /// </summary>
        /// <param name="status">The status of this node.</param>
        /// <param name="left">The left-hand sub-node.</param>
        /// <param name="right">The right-hand sub-node.</param>
        public PersDiffNode(PersDiffStatus status, PersNode left, PersNode right)
        {
            // Status and both sides are set only here, because their setters are private.
            this.Status = status;
            this.LeftNode = left;
            this.RightNode = right;
            // Children always starts as an empty list, never null, so code that walks the tree
            // needs no null check on it.
            this.Children = new List<PersDiffNode>();
        }
    }
}
