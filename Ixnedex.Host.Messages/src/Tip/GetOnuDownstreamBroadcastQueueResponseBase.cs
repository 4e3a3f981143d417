using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack/Unpack base class for FMC GetOnuDownstreamBroadcastQueueResponse messages.
    /// </summary>
    public class GetOnuDownstreamBroadcastQueueResponseBase : PackableNotifyBase, IEquatable<GetOnuDownstreamBroadcastQueueResponseBase>
    {
        #region Private backing value declarations

        /// <summary>
        /// This MAC identifies the ONU; SendResult checks that the response carries the same MAC.
        /// </summary>
        private MacAddress onuMac;
        /// <summary>
        /// The queue list follows the count byte on the wire; its bounds are fixed when it is
        /// constructed.
        /// </summary>
        private BoundedList<Byte> queues;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of the GetOnuDownstreamBroadcastQueueResponseBase object.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponseBase()
        {
            this.onuMac = new MacAddress();
            this.queues = new BoundedList<Byte>();
        }

        /// <summary>
        /// Create a new instance of the GetOnuDownstreamBroadcastQueueResponseBase object.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponseBase(MacAddress onuMac, IEnumerable<Byte> queues)
            : this()
        {
            this.OnuMac = onuMac;
            // Entries are added to the existing bounded list, so its bounds apply to them.
            this.Queues.AddRange(queues);
        }
        /// <summary>
        /// Create a new instance of the GetOnuDownstreamBroadcastQueueResponseBase object.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponseBase(MacAddress onuMac, params Byte[] queues)
            : this()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        #endregion

        #region Public member accessor functions

        /// <summary>
        /// Gets or sets the OnuMac member.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == this.OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Gets the number of queues.
        /// </summary>
        public byte QueuesCount
        {
            // On the wire the count is one byte; with more than 255 entries this cast wraps, for
            // example 256 becomes 0.
            get { return (byte)this.Queues.Count; }
        }

        /// <summary>
        /// Gets or sets the Queues member.
        /// </summary>
        public BoundedList<Byte> Queues
        {
            get { return this.queues; }
            set
            {
                if (value == this.Queues)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Replacing the list is allowed only when the new list has the same bounds, so the
                // limits fixed at construction stay in force.
                if (value.MinimumEntries != this.queues.MinimumEntries ||
                    value.MaximumEntries != this.queues.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.queues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Queues"));
            }
        }

        #endregion

        #region IEquatable<GetOnuDownstreamBroadcastQueueResponseBase> Members

        /// <summary>
        /// Compare this GetOnuDownstreamBroadcastQueueResponseBase to another.
        /// </summary>
        /// <param name="other">The GetOnuDownstreamBroadcastQueueResponseBase to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(GetOnuDownstreamBroadcastQueueResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Queues are compared entry by entry instead of by reference, so two equal lists held
            // in different instances still match.
            return (this.OnuMac.Equals(other.OnuMac))
                && (this.Queues.EntriesEqual(other.Queues));

        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the GetOnuDownstreamBroadcastQueueResponseBase to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
            // The layout is the MAC, then a one-byte count, then one byte per queue; the count
            // must come before the entries.
            writer.Write(QueuesCount);
            for (int i = 0; i < this.Queues.Count; i++)
            {
                writer.Write(this.Queues[i]);
            }
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the GetOnuDownstreamBroadcastQueueResponseBase from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack OnuMac
            try
            {
                this.OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
            #endregion Unpack OnuMac

            #region Unpack QueuesCount
            Byte queuesCount = 0;
            try
            {
                queuesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueuesCount");
            }
            #endregion Unpack QueuesCount

            #region Unpack Queues
            try
            {
                // Clears first so that unpacking into a reused object replaces the old queues
                // instead of adding to them.
                this.Queues.Clear();
                // Reads exactly as many bytes as the count says; a count of zero leaves the list
                // empty, and a short stream throws and is reported as a Queues error.
                while (this.Queues.Count < queuesCount)
                {
                    Byte val = reader.ReadByte();
                    this.Queues.Add(val);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Queues");
            }
            #endregion Unpack Queues
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the GetOnuDownstreamBroadcastQueueResponseBase when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // 6 bytes of MAC plus 1 count byte plus one byte per queue; for example, 3 queues give
            // 6 + 1 + 3 = 10.
            length += 6;
            length += 1;
            length += this.Queues.Count;

            return length;
        }

        #endregion
    }
}
