using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip 
{
    /// <summary>
    /// This is the AddTelbezoMulticastVlan command.
    /// </summary>
    public sealed class AddTelbezoMulticastVlanRequest : PackableBase, IMessageRequest, IEquatable<AddTelbezoMulticastVlanRequest>
    {
        TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Never null; its bounds are fixed at construction and the setter enforces them.
		/// </summary>
		BoundedList<VlanTag> vlanTags;

        /// <summary>
        /// Construct a new request.
        /// </summary>
        public AddTelbezoMulticastVlanRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
			vlanTags = new BoundedList<VlanTag>();
        }

        /// <summary>
        /// Construct a new request with the specified values.
        /// </summary>
        public AddTelbezoMulticastVlanRequest(TelbezoOnuPortLabel targetPort,
			IEnumerable<VlanTag> vlanTags)
            : this()
        {
            TargetPort = targetPort;
			// The tags are appended to the list created by this(), so its bounds are kept; a null
			// sequence is handled however AddRange handles it.
			VlanTags.AddRange(vlanTags);
        }

        /// <summary>
        /// Get/set value of the TargetPort field.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
            }
        }
		
        /// <summary>
        /// Get/set value of the VlanTags field.
        /// </summary>
        public BoundedList<VlanTag> VlanTags
        {
            get
            {
                return vlanTags;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != vlanTags.MinimumEntries || value.MaximumEntries != vlanTags.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vlanTags = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // 277 is shared with AddTelbezoMulticastVlanResponse and matches the converter IDs in the
            // Get descriptor.
            get { return 277; }
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="olt">OLT to send in.</param>
        /// <returns>The response, if any.</returns>
        public AddTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse()));
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="olt">OLT to send in.</param>
        /// <param name="timeout">Timeout to wait.</param>
        /// <returns>The response, if any.</returns>
        public AddTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse(), timeout));
        }

        /// <summary>
        /// Send this message and receive the result.
        /// </summary>
        /// <param name="timeoutMs">Timeout in milliseconds.</param>
        /// <param name="olt">OLT to send in.</param>
        /// <returns>The response, if any.</returns>
        public AddTelbezoMulticastVlanRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddTelbezoMulticastVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Returns true if this message is equal to the given one.
        /// </summary>
        /// <param name="other">An message to check equality on.</param>
        /// <returns>True if the messages are equal, or false if not.</returns>
        public bool Equals(AddTelbezoMulticastVlanRequest other)
        {
            if (other == null) return false;
            return
                TargetPort.Equals(other.TargetPort) && 
                VlanTags.EntriesEqual (other.VlanTags);
        }

        /// <summary>
        /// Write this message.
        /// </summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // Tags follow the label with no count in front, so on the wire the list ends only
            // where the message ends.
            for (int i = 0; i < VlanTags.Count; i++)
            {
                VlanTags[i].Pack(writer);
            }
        }

        /// <summary>
        /// Read this message.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            VlanTags.Clear();
            // Reads tags until the stream ends, so the stream must hold this message and nothing
            // after it.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                VlanTag item = new VlanTag();
                item.Unpack(reader);
                VlanTags.Add(item);
            }
        }

        /// <summary>
        /// Gets the number of bytes this message requires to be represented.
        /// </summary>
        /// <returns>The size of the byte representation.</returns>
        public int GetByteLength()
        {
            int ret = 0;
            ret += TargetPort.GetByteLength();
            // Each tag is counted as 2 bytes, so 4 tags add 8 bytes to the label's length.
            ret += 2 * VlanTags.Count;
            return ret;
        }

        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>A deep copy of this item.</returns>
        public AddTelbezoMulticastVlanRequest Clone()
        {
            var ret = new AddTelbezoMulticastVlanRequest();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns the response type that is linked to this request.
        /// </summary>
        public GetTelbezoMulticastVlanResponse ToGetResponse()
        {
            // Turns the request into the Get reply it should produce, sharing no mutable state
            // with this message.
            var ret = new GetTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the request type that is linked to this request.
        /// </summary>
        public DeleteTelbezoMulticastVlanRequest ToDeleteRequest()
        {
            var ret = new DeleteTelbezoMulticastVlanRequest();
            ret.TargetPort = TargetPort.Clone();
            ret.VlanTags = VlanTags.Clone();
            return ret;
        }

        #region public class SendResult
        /// <summary>
        /// Provides typesafe accessors for the SendMessageResponse.
        /// </summary>       
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply for a different TargetPort throws; a failed send is
                // returned without the check.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort,
                        Response.TargetPort));
                }
            }

            /// <summary>
            /// Get the request that was sent.
            /// </summary>
            public new AddTelbezoMulticastVlanRequest Request
            {
                get { return (AddTelbezoMulticastVlanRequest)(object)base.Request; }
            }

            /// <summary>
            /// Get the response that was received, if any.
            /// </summary>
            public new AddTelbezoMulticastVlanResponse Response
            {
                get { return (AddTelbezoMulticastVlanResponse)(object)base.Response; }
            }
        }
        #endregion
    }

    /// <summary>
    /// This is the AddTelbezoMulticastVlan command.
    /// </summary>
    public sealed class AddTelbezoMulticastVlanResponse : PackableBase, IMessageResponse, IEquatable<AddTelbezoMulticastVlanResponse>
    {
        /// <summary>
        /// Never null: the constructor creates a label and the setter rejects null.
        /// </summary>
        TelbezoOnuPortLabel targetPort;
 
        /// <summary>
        /// Construct a new response.
        /// </summary>
        public AddTelbezoMulticastVlanResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Get/set value of the TargetPort field.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 277; }
        }

        /// <summary>
        /// Returns true if this message is equal to the given one.
        /// </summary>
        /// <param name="other">An message to check equality on.</param>
        /// <returns>True if the messages are equal, or false if not.</returns>
        public bool Equals(AddTelbezoMulticastVlanResponse other)
        {
            if (other == null) return false;
            return
                TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Write this message.
        /// </summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response body is only the port label, with no VLAN list.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Read this message.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes this message requires to be represented.
        /// </summary>
        /// <returns>The size of the byte representation.</returns>
        public int GetByteLength()
        {
            int ret = 0;
            ret += TargetPort.GetByteLength();
            return ret;
        }

        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>A deep copy of this item.</returns>
        public AddTelbezoMulticastVlanResponse Clone()
        {
            var ret = new AddTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns the request type that is linked to this response.
        /// </summary>
        public GetTelbezoMulticastVlanRequest ToGetRequest()
        {
            // Only TargetPort carries over, because the Get request has no other fields.
            var ret = new GetTelbezoMulticastVlanRequest();
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the response type that is linked to this response.
        /// </summary>
        public DeleteTelbezoMulticastVlanResponse ToDeleteResponse()
        {
            var ret = new DeleteTelbezoMulticastVlanResponse();
            ret.TargetPort = TargetPort.Clone();
            return ret;
        }
    }
}
