/*
 * Holds one path-level diff result: a single container node, a BitArray index, a status, a name,
 * and the two compared trees P and Q.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Utilities;

namespace PersonalityEditor.ProfileDiff
{
    public class PersPathDiffNode
    {
        public Int32 PathIndex { get; set; }

        public TkContainerNode ContainerNode { get; set; }
        public BitArray Index { get; set; }
        public PersDiffStatus ContainerStatus;

        public string Name { get; set; }

        public PersTree TreeP { get; set; }
        public PersTree TreeQ { get; set; }

        public PersPathDiffNode()
        {
            // PathIndex starts at -1, below any valid list position, until a caller assigns one.
            PathIndex = -1;
        }
    }
}
