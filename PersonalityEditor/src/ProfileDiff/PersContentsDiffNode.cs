/*
 * Holds one container-level diff result, pairing the container nodes and trees of the two compared
 * sides, P and Q, with a status and a name.
 */
using System;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor.ProfileDiff
{
    public class PersContentsDiffNode
    {
        public Int32 PathIndex { get; set; }

        public TkContainerNode ContainerNodeP { get; set; }
        public TkContainerNode ContainerNodeQ { get; set; }

        public PersDiffStatus ContainerStatus;

        public string Name { get; set; }

        public PersTree TreeP { get; set; }
        public PersTree TreeQ { get; set; }

        public PersContentsDiffNode()
        {
            // PathIndex starts at -1, below any valid list position, until a caller assigns one.
            PathIndex = -1;
        }
    }
}
