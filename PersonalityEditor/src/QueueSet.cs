/*
 * Wraps a list of byte sizes for SharedControls.Panels.IQueueSet; each constructor copies its
 * source into a new List<byte>, so the set never shares the caller's list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace PersonalityEditor
{
    public class QueueSet : SharedControls.Panels.IQueueSet
    {
        #region IQueueSet Members

        public QueueSet()
            : this(new System.Collections.Generic.List<byte>())
        {
        }

        public QueueSet(SharedControls.Panels.IQueueSet qSet)
            : this(qSet.Sizes)
        {
        }

        public QueueSet(System.Collections.Generic.IEnumerable<byte> list)
        {
            this.Sizes = new System.Collections.Generic.List<byte>(list);
        }

        public System.Collections.Generic.IList<byte> Sizes { get; set; }

        #endregion
    }
}
