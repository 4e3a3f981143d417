using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeletePriorityVlan Tx/Rx Command
    /// </summary>
    public partial class DeletePriorityVlanRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeletePriorityVlanRequest>
    {
        #region Private members

        /// <summary>
        /// Only Link is echoed in the response; NetVid and UpCos travel one way.
        /// </summary>
        private MacAddress link;
        private UInt16 netVid;
        private Byte upCos;

        #endregion

        #region Public properties
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Setting the same instance again raises no change event.
                if (value == Link)
                    return;
                // Link is never null after construction, so Pack and Equals use it directly.
                if (value == null)
                    throw new System.ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public UInt16 NetVid
        {
            get { return netVid; }
            set
            {
                // Raises a change event only when the value changes.
                if (value == NetVid)
                    return;
                netVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetVid"));
            }
        }

        public Byte UpCos
        {
            get { return upCos; }
            set
            {
                // Raises a change event only when the value changes.
                if (value == UpCos)
                    return;
                upCos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpCos"));
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new <see cref="DeletePriorityVlanRequest"/>
        /// </summary>
        public DeletePriorityVlanRequest()
        {
            // Defaults give a 9-byte request even before any field is set.
            link = new MacAddress();
            netVid = 0;
            upCos = 0;
        }

        /// <summary>
        /// Initializes a new <see cref="DeletePriorityVlanRequest"/> with the specified field values
        /// </summary>
        public DeletePriorityVlanRequest(MacAddress link, UInt16 netVid, Byte upCos)
            : this()
        {
            // Goes through the setters, so a null link throws ArgumentNullException.
            Link = link;
            NetVid = netVid;
            UpCos = upCos;
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // The response returns the same identifier, 0x7F.
            get { return 0x7F; }
        }

        #endregion

        #region IEquatable<DeletePriorityVlanRequest> Members

        /// <summary>
        /// Returns a value indiciating if the current instance is equal to another instance of the same type, <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The <see cref="DeletePriorityVlanRequest"/> to compare this instance with.</param>
        /// <returns>True if the two value instances have the same value, otherwise false.</returns>
        public bool Equals(DeletePriorityVlanRequest other)
        {
            if (other == null)
                return false;
            // All three fields must match, not just the link that identifies the reply.
            if (!Link.Equals(other.Link))
                return false;
            if (!NetVid.Equals(other.NetVid))
                return false;
            return UpCos.Equals(other.UpCos);
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Packs the object to a writer
        /// </summary>
        /// <param name="writer">The writer to pack th object to</param>
        /// <exception cref="IOException">Thrown if there was a problem writing to the stream</exception>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Link (6), NetVid (2, little-endian from BinaryWriter), UpCos (1);
            // Unpack and GetByteLength follow it.
            link.Pack(writer);
            writer.Write(netVid);
            writer.Write(upCos);
        }

        /// <summary>
        /// Unpacks object data from a reader
        /// </summary>
        /// <param name="reader">The reader to unpack the object from</param>
        /// <exception cref="IOException">Thrown if there was a problem reading from the stream</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Link is unpacked in place. If a later field fails, the earlier fields keep their new
            // values.
            try { link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
            // Assigned through properties, so changed values raise change events during unpacking.
            try { NetVid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("NetVid"); }
            try { UpCos = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("UpCos"); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the number of bytes in the current instance.
        /// </summary>
        /// <returns>The byte length of the current instance.</returns>
        /// <remarks>
        /// <para>The byte length for a packable object is the number of bytes it would take to pack it.</para>
        /// <para>A return value of 0 is valid, this indicates that the object has no packed data.</para>
        /// </remarks>
        public virtual Int32 GetByteLength()
        {
            int totalLength = 0;
            // Total is 6 + 2 + 1 = 9 bytes.
            totalLength += 6/*Link*/;
            totalLength += 2/*NetVid*/;
            totalLength += 1/*UpCos*/;
            return totalLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public DeletePriorityVlanRequest Clone()
        {
            // Link is cloned; the value fields are copied directly.
            DeletePriorityVlanRequest copy = new DeletePriorityVlanRequest();
            // clone all internal fields
            copy.Link = Link.Clone();
            copy.NetVid = NetVid;
            copy.UpCos = UpCos;
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Failures are returned in the result rather than thrown, except a Link mismatch,
            // which the SendResult constructor throws.
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse()));
        }

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Throws any error held by the result before returning it.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the overload without a timeout, with the wait limited by the TimeSpan.
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse(), timeout));
        }

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Same as the overload without a timeout, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new DeletePriorityVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// general send and response   
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// A convenience class that represents a response to a call to <see cref="DeletePriorityVlanRequest.Send(OltCommunicationLib.OltCommunication)"/> or <see cref="DeletePriorityVlanRequest.TrySend(OltCommunicationLib.OltCommunication)"/>
        /// </summary>
        /// <remarks>
        /// <para>Contains properties for the request and response messages. Event though the request message is implied as you're calling the method on it, often you need to refer back to request fields also.</para>
        /// </remarks>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only Link is compared, since the reply carries nothing else; a failed send skips
                // the check.
                if (IsSuccess)
                {
                    if (!Request.Link.Equals(Response.Link))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// Hides the base property to give the typed request without casting.
            /// </summary>
            public new DeletePriorityVlanRequest Request
            {
                get { return (DeletePriorityVlanRequest)base.Request; }
            }

            public new DeletePriorityVlanResponse Response
            {
                get { return (DeletePriorityVlanResponse)base.Response; }
            }
        }
    }
}
