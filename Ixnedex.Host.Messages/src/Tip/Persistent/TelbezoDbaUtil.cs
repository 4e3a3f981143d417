using System;
using System.Linq;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// DBA Util
    /// </summary>
    public class TelbezoDbaUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoDbaUtil>
    {
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="olt">The OLT communication object to be used.</param>
        public TelbezoDbaUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection may be null here; it must be set through ReInitializeOltConnection
            // before Get or Set sends anything.
            this.ReInitializeOltConnection(olt);

            this.targetMac = new MacAddress();
            this.qSets = new Ixnedex.Host.MessageFramework.BoundedList<TelbezoDbaQueueSet>();
        }
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public TelbezoDbaUtil()
            : this(null)
        {
        }

        #region Property TargetMac.
        private MacAddress targetMac;
        /// <summary>
        /// Target link MAC address
        /// </summary>
        public MacAddress TargetMac
        {
            get { return targetMac; }
            set
            {
                // Assigning the same reference returns early, so no change event is raised and a
                // null backing field is never compared against.
                if (value == this.TargetMac)
                {
                    return;
                }
                if (value == null)
                {
                    // Null is rejected so Pack, Equals and Clone can rely on a MAC always being
                    // present.
                    throw new ArgumentNullException();
                }

                targetMac = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetMac"));
            }
        }
        #endregion Property TargetMac.
        #region Property QSetsCount.
        /// <summary>
        /// Number of elements in Q Sets
        /// </summary>
        public byte QSetsCount
        {
            // Cast to byte: more than 255 entries would wrap, for example 256 becomes 0, and the
            // count written by Pack would no longer match the entries that follow it.
            get { return (byte)QSets.Count; }
        }
        #endregion Property QSetsCount.
        #region Property QSets.
        private BoundedList<TelbezoDbaQueueSet> qSets;
        /// <summary>
        /// DBA queue sets
        /// </summary>
        public BoundedList<TelbezoDbaQueueSet> QSets
        {
            get { return qSets; }
            set
            {
                if (value == this.QSets)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must keep the current bounds, so the limits set in the
                // constructor cannot be swapped out by assignment.
                if (value.MinimumEntries != qSets.MinimumEntries ||
                    value.MaximumEntries != qSets.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                qSets = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QSets"));
            }
        }
        #endregion Property QSets.


        /// <summary>
        /// Inits the OLT.
        /// Use it if at time of constructing you dont have a valis olt object.
        /// </summary>
        /// <param name="olt"></param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Get

        /// <summary>
        /// Do a get query using
        /// targetMac
        /// , and on successful completion, update the local variable values.
        /// Will throw a <see cref="CommunicationErrorException"/> is send is unsuccessful in any way.
        /// </summary>
        public void Get()
        {
            // Throws a CommunicationErrorException on any failure; TryGet leaves the choice to the
            // caller instead.
            this.TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Try to do a get query using
        /// targetMac
        /// , and on successful completion, update the local variable values.
        /// </summary>
        /// <returns>The send request.</returns>
        public GetTelbezoDbaRequest.SendResult TryGet()
        {
            GetTelbezoDbaRequest request = new GetTelbezoDbaRequest();

            // The MAC selects the link; the queue sets are not sent in a get.
            request.TargetMac = TargetMac;

            GetTelbezoDbaRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The response values are taken in only on success, so a failed get leaves the
                // current values untouched.
                TargetMac = result.Response.TargetMac;
                // The response's list is passed to the QSets setter, which checks its bounds
                // against the current list and throws ArgumentException on a mismatch.
                QSets = result.Response.QSets;
            }

            return result;
        }

        #endregion Get

        #region Set
        /// <summary>
        /// Do a set query using local backing fields inhearited from GetTelbezoDbaRequestBase,
        /// and on successful completion, update the local variable values.
        /// Will throw a <see cref="CommunicationErrorException"/> is send is unsuccessful in any way.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Try to do a set query using local backing fields inhearited from GetTelbezoDbaRequestBase,
        /// and on successful completion, update the local variable values.
        /// </summary>
        /// <returns>The send request.</returns>
        public SetTelbezoDbaRequest.SendResult TrySet()
        {
            SetTelbezoDbaRequest request = new SetTelbezoDbaRequest();

            request.TargetMac = TargetMac;
            // The current list instance is placed in the request without being copied.
            request.QSets = QSets;


            SetTelbezoDbaRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only the ID field is read back; the queue sets stay as they were sent.
                TargetMac = result.Response.TargetMac;
            }

            return result;
        }

        #endregion Set

        #region ICloneable Members

        /// <summary>
        /// Create a copy of the object.
        /// </summary>
        /// <returns>A copy.</returns>
        public TelbezoDbaUtil Clone()
        {
            // The copy shares the same connection object; only the MAC and the queue sets are
            // cloned.
            TelbezoDbaUtil result = new TelbezoDbaUtil(olt);
            result.TargetMac = TargetMac.Clone();
            result.QSets = QSets.Clone();
            return result;
        }

        /// <summary>
        /// Create a copy of the object.
        /// </summary>
        /// <returns>A copy.</returns>
        /// <seealso cref="System.ICloneable.Clone">
        /// See remarks on difference between ICloneable and Clone.
        /// </seealso>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Members

        #region IEquatable<TelbezoDbaUtil> Members
        /// <summary>
        /// Indicates if the parameter and this message have the same values of all fields.
        /// </summary>
        /// <param name="other">Other util message to compare with.</param>
        /// <returns><b>true</b> if all fields are equal, <b>false</b> otherwise.</returns>
        /// <remarks>Partial or complete field name match is ignored in this comparison.</remarks>
        public bool Equals(TelbezoDbaUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // Queue sets are compared entry by entry, and the connection is not part of equality.
            return
                TargetMac.Equals(other.TargetMac) &&
                QSets.EntriesEqual(other.QSets)
            ;
        }


        #endregion

        #region Pack.
        /// <summary>
        /// Pack to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack to.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetMac.Pack(writer);
            // The layout is the MAC, then a one-byte count, then each queue set in list order;
            // Unpack reads them back in that same order.
            writer.Write(QSetsCount);
            for (int i = 0; i < QSets.Count; i++)
            {
                QSets[i].Pack(writer);
            }
        }


        #endregion Pack.

        #region Unpack.
        /// <summary>
        /// Unpack from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }
            byte qSetsCount = default(byte);
            try
            {
                qSetsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QSetsCount");
            }
            try
            {
                // The list is cleared first, so unpacking replaces the old entries rather than
                // appending to them.
                QSets.Clear();
                // Reads exactly the count byte's number of entries; a count of zero leaves the
                // list empty.
                while (QSets.Count < qSetsCount)
                {
                    TelbezoDbaQueueSet item = new TelbezoDbaQueueSet();
                    item.Unpack(reader);
                    QSets.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is rewrapped here, adding QSets to the failure path;
                // any other exception passes through unchanged.
                throw new MessageUnpackException("QSets", ex.FailurePath);
            }
        }



        #endregion Unpack.
    }
}
