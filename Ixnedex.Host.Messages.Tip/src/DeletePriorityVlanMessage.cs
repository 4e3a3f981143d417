using System;
using System.Linq;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete priority VLAN configuration to allow user handling of VLAN classification
    /// </summary>
    public sealed class DeletePriorityVlanRequest : PackableBase, IMessageRequest, IEquatable<DeletePriorityVlanRequest>
    {
        /// <summary>
        /// Link, NetVid and UpCos are the fields sent for a delete. Pack, Unpack, GetByteLength,
        /// Equals and Clone all follow this order.
        /// </summary>
        private MacAddress link;
        private UInt16 netVid;
        private Byte upCos;


        /// <summary>
        /// Default ctor
        /// </summary>
        public DeletePriorityVlanRequest()
        {
            // A fresh link instance keeps Link non-null from the start, so Pack and Equals work on
            // a default-constructed request.
            this.link = new MacAddress();
            this.netVid = 0;
            this.upCos = 0;
        }

        /// <summary>
        /// Initializing ctor
        /// </summary>
        /// <param name="link">Link</param>
        /// <param name="netVid">Network VID</param>
        /// <param name="upCos">Up cos</param>
        public DeletePriorityVlanRequest(MacAddress link, UInt16 netVid, Byte upCos)
            : this()
        {
            // Goes through the property setter, so a null link throws ArgumentNullException after
            // this() has already run.
            this.Link = link;
            this.NetVid = netVid;
            this.UpCos = upCos;
        }

        #region PROPERTIES

        /// <summary>
        /// Link ID
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.link = value;
            }
        }

        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public UInt16 NetVid
        {
            get { return this.netVid; }
            set { this.netVid = value; }
        }

        /// <summary>
        /// Upstream COS
        /// </summary>
        public Byte UpCos
        {
            get { return this.upCos; }
            set { this.upCos = value; }
        }

        /// <summary>
        /// Must equal the command ID of the delete response so the framework can pair request and
        /// reply.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)CommandID.DeletePriorityVlan; } }

        #endregion

        #region SEND

        /// <summary>
        /// Sends this message tot he specified OLT with the default timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // The new, empty response object receives the OLT reply. SendResult then checks its
            // link against the request's link.
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse()));
        }

        /// <summary>
        /// Sends this message tot he specified OLT with the specified timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <param name="timeout">Duration before send times out.</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse(), timeout));
        }

        /// <summary>
        /// Sends this message tot he specified OLT with the specified timeout
        /// </summary>
        /// <param name="olt">OLT to send message to</param>
        /// <param name="timeoutMs">Duration in milliseconds before send times out.</param>
        /// <returns>Send result.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Send Result for <see cref="DeletePriorityVlanRequest"/>
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On a successful send, the reply must echo the requested link or this constructor
                // throws. A failed send skips the check.
                if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                }
            }

            /// <summary>
            /// Request
            /// </summary>
            public new DeletePriorityVlanRequest Request { get { return (DeletePriorityVlanRequest)base.Request; } }

            /// <summary>
            /// Response
            /// </summary>
            public new DeletePriorityVlanResponse Response { get { return (DeletePriorityVlanResponse)base.Response; } }
        }

        #endregion

        #region IEQUATABLE

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(DeletePriorityVlanRequest other)
        {
            // Null returns false. Then the fields are compared in wire order, stopping at the
            // first difference.
            if (other == null)
            {
                return false;
            }

            if (this.Link.Equals(other.Link))
            {
                if (this.NetVid.Equals(other.NetVid))
                {
                    return this.UpCos.Equals(other.UpCos);
                }
            }
            return false;
        }

        #endregion

        #region BYTE PACKING

        /// <summary>
        /// Writes this message part to the supplied writer
        /// </summary>
        /// <param name="writer">==IN== Writer to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order must mirror Unpack: a 6-byte link, a 2-byte little-endian NetVid and
            // a 1-byte UpCos, 9 bytes in all.
            this.Link.Pack(writer);
            writer.Write(this.NetVid);
            writer.Write(this.UpCos);
        }

        /// <summary>
        /// Reads this message part from the supplied reader
        /// </summary>
        /// <param name="reader">==IN== Reader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing link instance in place, so any other holder of that reference
            // sees the new value.
            this.Link.Unpack(reader);
            this.NetVid = reader.ReadUInt16();
            this.UpCos = reader.ReadByte();
        }

        /// <summary>
        /// Returns the number of bytes this message part takes up
        /// </summary>
        /// <returns>Number of bytes</returns>
        public int GetByteLength()
        {
            // Must match Pack. Here 6 + 2 + 1 = 9 bytes.
            Int32 ret = 0;
            ret += 6; // this.Link
            ret += 2; // this.NetVid
            ret += 1; // this.UpCos
            return ret;
        }

        #endregion

        #region CLONE

        /// <summary>
        /// Creates a new <see cref="DeletePriorityVlanRequest"/> object that is a copy of the current instance.
        /// </summary>
        public DeletePriorityVlanRequest Clone()
        {
            DeletePriorityVlanRequest msg = new DeletePriorityVlanRequest();

            // Cloned so the copy does not share a mutable MacAddress with the original.
            msg.Link = this.Link.Clone();
            msg.NetVid = this.NetVid;
            msg.UpCos = this.UpCos;


            return msg;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        #endregion
    }

    /// <summary>
    /// Delete priority VLAN configuration to allow user handling of VLAN classification
    /// </summary>
    public sealed class DeletePriorityVlanResponse : PackableBase, IMessageResponse, IEquatable<DeletePriorityVlanResponse>
    {
        /// <summary>
        /// The delete reply carries only the link, which is its single ID field.
        /// </summary>
        private MacAddress link;


        /// <summary>
        /// Default ctor
        /// </summary>
        public DeletePriorityVlanResponse()
        {
            // Starts non-null so Unpack has an instance to fill when the reply arrives.
            this.link = new MacAddress();
        }

        #region PROPERTIES


        /// <summary>
        /// Link ID
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.link = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return (UInt16)CommandID.DeletePriorityVlan; } }

        #endregion

        #region IEQUATABLE

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(DeletePriorityVlanResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Link is the only field, so equality depends on the link alone.
            return this.Link.Equals(other.Link);
        }

        #endregion

        #region BYTE PACKING

        /// <summary>
        /// Writes this message part to the supplied writer
        /// </summary>
        /// <param name="writer">==IN== Writer to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The whole reply on the wire is the 6-byte link.
            this.Link.Pack(writer);
        }

        /// <summary>
        /// Reads this message part from the supplied reader
        /// </summary>
        /// <param name="reader">==IN== Reader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Link.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes this message part takes up
        /// </summary>
        /// <returns>Number of bytes</returns>
        public int GetByteLength()
        {
            Int32 ret = 0;
            ret += 6; // this.Link
            return ret;
        }

        #endregion

        #region CLONE

        /// <summary>
        /// Creates a new <see cref="DeletePriorityVlanResponse"/> object that is a copy of the current instance.
        /// </summary>
        public DeletePriorityVlanResponse Clone()
        {
            DeletePriorityVlanResponse msg = new DeletePriorityVlanResponse();
            // The link is cloned so the copy can be unpacked or changed without affecting this
            // response.
            msg.Link = this.Link.Clone();
            return msg;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        #endregion
    }
}
