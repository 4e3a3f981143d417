/*
 * Keeps a list of multicast SLA entries for the whole OLT, each tying a queue label to SLA
 * parameters. Revert builds the entries from the OLT's paths. It reads only the queues of paths
 * whose A end is an NNI port with queues and whose B end is a LAG with none. Apply first deletes
 * the queues flagged for deletion, then applies the rest, and stops at the first failure. Because
 * revert reads path data, the paths template is returned as the batch prerequisite.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Multicast SLAs", OltProductIDs.All)]
    public class OltMulticastSlasTemplate : OltSettingsTemplate
    {
        #region Properties

        /// <summary>
        /// Entries are matched by an equal QueueLabel; SetEntry keeps at most one entry for each
        /// label.
        /// </summary>
        public List<Entry> Entries { get; set; }

        #endregion

        #region Methods

        public OltMulticastSlasTemplate()
        {
            Entries = new List<Entry>();
        }

        /// <summary>
        /// Revert walks Olt.Paths.Paths, so in a batch the paths template is listed ahead of this
        /// one.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] {Olt.Paths};
        }

        public Entry GetEntry(OltQueueLabel lbl)
        {
            // Returns null when no entry has an equal label.
            return Entries.Find(e => e.QueueLabel.Equals(lbl));
        }

        /// <summary>
        /// A replacement keeps its position in the list. A new label is appended and the whole list
        /// is then re-sorted with QueueLabel.CompareTo.
        /// </summary>
        public void SetEntry(Entry entry)
        {
            var index = Entries.FindIndex(e => e.QueueLabel.Equals(entry.QueueLabel));
            if (index < 0)
            {
                Entries.Add(entry);
                Entries.Sort((e1, e2) => e1.QueueLabel.CompareTo(e2.QueueLabel));
            }
            else
            {
                Entries[index] = entry;
            }
        }

        /// <summary>
        /// This only drops the entry from the list and sends nothing. Flagging DeleteOnNextApply
        /// instead makes the next apply delete the queue on the device.
        /// </summary>
        public void RemoveEntry(OltQueueLabel lbl)
        {
            Entries.RemoveAll(e => e.QueueLabel.Equals(lbl));
        }

        /// <summary>
        /// Returns the result of Clone for each label rather than the stored label objects.
        /// </summary>
        public IEnumerable<OltQueueLabel> GetAllQueues()
        {
            return Entries.ConvertAll(e => (OltQueueLabel)e.QueueLabel.Clone());
        }

        /// <summary>
        /// All deletions run before any apply. A failure returns false at once: the steps already
        /// sent stay done on the device and later ones are not sent. Deleted entries stay in
        /// Entries with their flag still set.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            var toDelete = new List<Entry>();
            var toApply = new List<Entry>();
            
            // split entries into two groups (delete and not delete)
            foreach (var entry in Entries)
            {
                if (entry.DeleteOnNextApply)
                {
                    toDelete.Add(entry);
                }
                else
                {
                    toApply.Add(entry);
                }
            }

            // delete extraneous queues
            foreach (var entry in toDelete)
            {
                if (!SlaParams.DeleteQueue(Comm, entry.QueueLabel))
                {
                    return false;
                }
            }

            // apply non-extraneous queues
            foreach (var entry in toApply)
            {
                if (!entry.Params.ApplyToQueue(Comm, entry.QueueLabel))
                {
                    return false;
                }
            }

            return true;
        }

        protected override bool RevertSingleInner()
        {
            // The list is emptied first, and revert returns true even if no queue could be read.
            Entries.Clear();

            foreach (var path in Olt.Paths.Paths)
            {
                if (path.Params.EndpointA.Port.Type == PortType.Nni
                    && path.Params.EndpointA.QueueSizes.Count > 0
                    && path.Params.EndpointB.Port.Type == PortType.Lag
                    && path.Params.EndpointB.QueueSizes.Count == 0)
                {
                    // Queue indices run from 0 to one less than the A end's queue count; e.g.
                    // three queue sizes give labels (path, 0), (path, 1) and (path, 2).
                    for (ushort q = 0; q < path.Params.EndpointA.QueueSizes.Count; ++q)
                    {
                        var entry = new Entry
                                        {
                                            QueueLabel = new OltQueueLabel(path.PathID, q)
                                        };

                        // An entry is kept only if its parameters were read successfully, so
                        // queues that fail to read are simply left out.
                        if (entry.Params.RevertFromQueue(Comm, entry.QueueLabel))
                        {
                            Entries.Add(entry);
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// DeleteOnNextApply starts false. Setting it makes the next apply delete the queue instead
        /// of applying Params.
        /// </summary>
        public class Entry : ExtensibleObject
        {
            public OltQueueLabel QueueLabel { get; set; }
            public SlaParams Params { get; set; }
            public bool DeleteOnNextApply { get; set; }

            public Entry()
            {
                QueueLabel = new OltQueueLabel();
                Params = new SlaParams();
                DeleteOnNextApply = false;
            }
        }
    }
}
