using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to the groups query: the echoed port followed by zero or more groups that run to the
    /// end of the message.
    /// </summary>
    public sealed class GetTelbezoMulticastGroupsResponse
        : PackableBase, IMessageResponse, IEquatable<GetTelbezoMulticastGroupsResponse>
    {
        #region Members

        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Always non-null; the Groups setter also keeps the list's entry limits fixed.
        /// </summary>
        private BoundedList<TelbezoMulticastGroupBase> groups;

        #endregion // Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Initializes TargetPort to a default value
        /// - Initializes Groups to an empty list
        /// </remarks>
        public GetTelbezoMulticastGroupsResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
            // An empty list is the valid state for a port with no groups, and it sets the bounds
            // that later assignments must match.
            groups = new BoundedList<TelbezoMulticastGroupBase>();
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }

        public BoundedList<TelbezoMulticastGroupBase> Groups
        {
            get
            {
                return groups;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must have the same minimum and maximum entry counts as the
                // current one. Otherwise a list with other limits could be swapped in and get
                // round the bounds.
                if (value.MinimumEntries != this.groups.MinimumEntries ||
                    value.MaximumEntries != this.groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                groups = value;
            }
        }

        #endregion Properties
        #region IMessagePart Implementation

        /// <summary>
        /// Get the Message ID for this message part
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.GetTelbezoMulticastGroupsResponse;
            }
        }

        #endregion

        #region IEquatable Implementation

        /// <summary>Test for equality with another instance</summary>
        /// <param name="other">Instance to test for equality with this instance</param>
        /// <returns>True if all parameters are the same</returns>
        public bool Equals(GetTelbezoMulticastGroupsResponse other)
        {
            if (other == null)
                return false;

            // Groups are compared entry by entry, not by list reference, so two separately built
            // responses with the same groups are equal.
            return
                this.TargetPort.Equals(other.TargetPort) &&
                this.Groups.EntriesEqual(other.Groups);
        }

        #endregion IEquatable Implementation
        #region Pack/Unpack Methods

        /// <summary>
        /// Serialize the contents of this message part using a binary writer
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize data</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            // No count is written before the groups; the reader finds where the list ends from the
            // length of the stream.
            for (int loop = 0; loop < Groups.Count; loop++)
            {
                Groups[loop].Pack(writer);
            }
        }

        /// <summary>
        /// Unpack the contents of this message part using a binary reader
        /// </summary>
        /// <param name="reader">BinaryReader to supply serialized data</param>
        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
            // The list is cleared first so that unpacking into a reused object does not add to
            // groups already there.
            this.Groups.Clear();
            // Groups are read until the end of the underlying stream, so this must be the last
            // field and the stream must hold only this message. If the stream is already at its
            // end, the list stays empty.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                // StaticUnpack chooses the concrete group subtype from the data, which is why the
                // list holds the base type.
                TelbezoMulticastGroupBase item = TelbezoMulticastGroupBase.StaticUnpack(reader);
                this.Groups.Add(item);
            }
        }

        #endregion Pack/Unpack Methods
        #region IHasByteLength Implementation

        /// <summary>
        /// The number of bytes when this object is serialized.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes += this.TargetPort.GetByteLength();

            // The total has no count prefix, matching Pack: the port length plus the length of
            // each group.
            for (int loop = 0; loop < Groups.Count; loop++)
            {
                bytes += Groups[loop].GetByteLength();
            }

            return bytes;
        }

        #endregion // IHasByteLength Implementation
        #region Clone

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public GetTelbezoMulticastGroupsResponse Clone()
        {
            var outObj = new GetTelbezoMulticastGroupsResponse();

            outObj.TargetPort = this.TargetPort.Clone();

            // The cloned list must keep the same limits, or the Groups setter will throw.
            outObj.Groups = this.Groups.Clone();

            return outObj;
        }

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Clone
    }
}
