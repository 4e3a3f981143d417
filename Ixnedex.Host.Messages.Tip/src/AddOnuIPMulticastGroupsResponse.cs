using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to <see cref="AddOnuIPMulticastGroupsRequest"/>.
    /// </summary>
    public sealed class AddOnuIPMulticastGroupsResponse :
        PackableBase,
        IMessageResponse,
        IEquatable<AddOnuIPMulticastGroupsResponse>
    {
        /// <summary>
        /// The Add response holds only the ONU; the groups that were added are not echoed back.
        /// </summary>
        private MacAddress onu;

        /// <summary>
        /// Message Class constructor.  Ensures the object is fully
        /// initialized.
        /// </summary>
        public AddOnuIPMulticastGroupsResponse()
            : base()
        {
            onu = new MacAddress();
        }

        /// <summary>
        /// Target ONU.
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onu = value;
            }
        }

        /// <summary>
        /// Gets the message ID this object corresponds to.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 495;
            }
        }

        /// <summary>
        /// Performs an equality comparison of the object against another.
        /// </summary>
        /// <param name="other">Object to compare against.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(AddOnuIPMulticastGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return
                Onu.Equals(other.Onu);
        }

        /// <summary>
        /// Pack the object into the given binary writer.
        /// </summary>
        /// <param name="writer">Destination for message bytes.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form of this response is only the six-byte ONU address, with no count or
            // entries.
            Onu.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from the given binary reader.
        /// </summary>
        /// <param name="reader">Source for message bytes.</param>       
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
        }

        /// <summary>
        /// Calculate the minimum length of a byte array that can hold this message.
        /// </summary>
        /// <returns>Minimum length of a byte array that can hold this message.</returns>
        public int GetByteLength()
        {
            int length = 0;
            // Only the six-byte ONU address, so the length is always 6.
            length += 6;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        public AddOnuIPMulticastGroupsResponse Clone()
        {
            AddOnuIPMulticastGroupsResponse obj = new AddOnuIPMulticastGroupsResponse();
            obj.Onu = Onu.Clone();
            return obj;
        }

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        /// <returns>Deep copy of this object.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Create a request object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>GetOnuIPMulticastGroupsRequest</returns>
        public GetOnuIPMulticastGroupsRequest ToGetRequest()
        {
            GetOnuIPMulticastGroupsRequest obj = new GetOnuIPMulticastGroupsRequest();
            obj.Onu = Onu.Clone();
            return obj;
        }

        /// <summary>
        /// Create a response object from the values contained in this
        /// object.
        /// </summary>
        /// <returns>DeleteOnuIPMulticastGroupsResponse</returns>
        public DeleteOnuIPMulticastGroupsResponse ToDeleteResponse()
        {
            DeleteOnuIPMulticastGroupsResponse obj = new DeleteOnuIPMulticastGroupsResponse();
            obj.Onu = Onu.Clone();
            return obj;
        }
    }
}
