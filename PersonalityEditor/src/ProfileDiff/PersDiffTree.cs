using System.Collections.Generic;

namespace PersonalityEditor.ProfileDiff
{
    /// <summary>
    /// The differences between two profiles as a tree of PersDiffNode. Nodes are paired by short
    /// name (case-insensitive) level by level, in the order of the left profile; right-hand
    /// nodes without a partner are placed where they stand among the paired ones.
    /// </summary>
    public class PersDiffTree
    {
        public List<PersDiffNode> Nodes { get; private set; }

        private PersDiffTree()
        {
            Nodes = new List<PersDiffNode>();
        }

        public static PersDiffTree FromPersTrees(PersTree left, PersTree right)
        {
            PersDiffTree tree = new PersDiffTree();
            Compare(left.Children, right.Children, tree.Nodes);
            return tree;
        }

        /// <summary>
        /// Fills result with the diff of two sibling lists; true when anything differs.
        /// </summary>
        private static bool Compare(IList<PersNode> left, IList<PersNode> right, List<PersDiffNode> result)
        {
            bool differs = false;
            bool[] used = new bool[right.Count];
            int nextRight = 0;

            foreach (PersNode leftNode in left)
            {
                int match = FindMatch(leftNode, right, used, nextRight);
                if (match < 0)
                {
                    result.Add(Whole(PersDiffStatus.Deleted, leftNode, null));
                    differs = true;
                    continue;
                }

                // Unpaired right-hand nodes before the partner were added here.
                for (; nextRight < match; nextRight++)
                {
                    if (!used[nextRight])
                    {
                        used[nextRight] = true;
                        result.Add(Whole(PersDiffStatus.Added, null, right[nextRight]));
                        differs = true;
                    }
                }
                used[match] = true;
                nextRight = match + 1;

                PersNode rightNode = right[match];
                PersDiffNode node;
                if (!leftNode.EqualsSingle(rightNode, true, true))
                {
                    node = new PersDiffNode(PersDiffStatus.Changed, leftNode, rightNode);
                    differs = true;
                    if (leftNode is PersNodeStruct && rightNode is PersNodeStruct)
                        Compare(((PersNodeStruct)leftNode).Children, ((PersNodeStruct)rightNode).Children, node.Children);
                }
                else if (leftNode is PersNodeStruct)
                {
                    List<PersDiffNode> children = new List<PersDiffNode>();
                    bool childrenDiffer = Compare(((PersNodeStruct)leftNode).Children, ((PersNodeStruct)rightNode).Children, children);
                    node = new PersDiffNode(childrenDiffer ? PersDiffStatus.ChildrenDiffer : PersDiffStatus.Identical, leftNode, rightNode);
                    node.Children.AddRange(children);
                    differs |= childrenDiffer;
                }
                else
                {
                    node = new PersDiffNode(PersDiffStatus.Identical, leftNode, rightNode);
                }
                result.Add(node);
            }

            for (int i = 0; i < right.Count; i++)
            {
                if (!used[i])
                {
                    result.Add(Whole(PersDiffStatus.Added, null, right[i]));
                    differs = true;
                }
            }
            return differs;
        }

        private static int FindMatch(PersNode node, IList<PersNode> candidates, bool[] used, int start)
        {
            string name = (node.ShortName ?? "").ToLower();
            for (int i = start; i < candidates.Count; i++)
            {
                if (!used[i] && (candidates[i].ShortName ?? "").ToLower() == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// A node present on one side only. Its children are listed unmarked (Identical): the
        /// difference is the node itself.
        /// </summary>
        private static PersDiffNode Whole(PersDiffStatus status, PersNode left, PersNode right)
        {
            PersDiffNode node = new PersDiffNode(status, left, right);
            PersNodeStruct s = (left ?? right) as PersNodeStruct;
            if (s != null)
            {
                foreach (PersNode child in s.Children)
                    node.Children.Add(Whole(PersDiffStatus.Identical, left == null ? null : child, right == null ? null : child));
            }
            return node;
        }
    }
}
