using System;
using System.Collections.Generic;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region body GetUnicastDiscoveryLinkMacsResponseBase
    /// <summary>
    /// Retrieve unicast MACs on a link in the discovery process.
    /// <para />Message can be packed and unpacked.
    /// <para />Protocol docs: v1.9 TIT 4.5.39, p388
    /// </summary>
    public class GetUnicastDiscoveryLinkMacsResponseBase : PackableNotifyBase, IEquatable<GetUnicastDiscoveryLinkMacsResponseBase>
    {
        /// <summary>
        /// Message fields.  Private for notifications.
        /// </summary>
        private Utilities.PortLabel oltEponPort;
        /// <summary>
        /// Variable-length list whose count goes on the wire as a single byte.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> linkMacs;
        
        /// <summary>
        /// Both objects are created so that the properties are never null. The OltEponPort and
        /// LinkMacs setters also reject null.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsResponseBase()
        {
            oltEponPort = new PortLabel();
            linkMacs = new BoundedList<MacAddress>();
        }
        /// <summary>
        /// Entries are added to the existing bounded list, so the list's own entry limits apply.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsResponseBase(Utilities.PortLabel oltEponPort, IEnumerable<Utilities.MacAddress> linkMacs)
            : this()
        {
            OltEponPort = oltEponPort;
            LinkMacs.AddRange(linkMacs);
        }
        public GetUnicastDiscoveryLinkMacsResponseBase(Utilities.PortLabel oltEponPort, params Utilities.MacAddress[] linkMacs)
            : this()
        {
            OltEponPort = oltEponPort;
            LinkMacs.AddRange(linkMacs);
        }

        /// <summary>
        /// OLT EPON port at which to query.
        /// </summary>
        public Utilities.PortLabel OltEponPort
        {
            get { return oltEponPort; }
            set
            {
                // A null value is rejected only when it differs from the current port. Since the
                // current port is never null, this always throws for null.
                if (value != OltEponPort)
                {
                    if (value == null)
                        throw new ArgumentNullException();
                    oltEponPort = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
                }
            }
        }

        /// <summary>
        /// Count of Link MACs in this response.  Packed as a single byte length.  Cannot be set.
        /// </summary>
        public byte LinkMacsCount
        {
            get
            {
                // Truncated to a byte, so a list of 256 or more entries would report a wrong
                // count. For example, 256 entries gives 0.
                return (byte)LinkMacs.Count;
            }
        }

        /// <summary>
        /// List of MAC addresses of each ONU sending a discovery message.  
        /// Assigned List&lt;MacAddress&gt; will be converted to a BoundedList&lt;MacAddress&gt;.
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set
            {
                // The cast to object makes this a reference comparison, so assigning the same list
                // instance again is a no-op.
                if ((object)value != LinkMacs)
                {
                    if (value == null)
                        throw new ArgumentNullException();
                    // A replacement list must have the same bounds as the current one, so the
                    // configured limits cannot be changed by swapping the list.
                    if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    linkMacs = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
                }
            }
        }

        #region IEquatable<GetUnicastDiscoveryLinkMacsResponseBase> Members

        /// <summary>
        /// Member-wise equals with another <see cref="GetUnicastDiscoveryLinkMacsResponseBase"/> object.
        /// </summary>
        /// <param name="other">The object to compare to this object.</param>
        /// <returns>Whether the values are equal.</returns>
        public bool Equals(GetUnicastDiscoveryLinkMacsResponseBase other)
        {
            if (other == null)
                return false;            

            if (!OltEponPort.Equals(other.OltEponPort))
                return false;

            // Compares the entries, not the list references.
            if (!LinkMacs.EntriesEqual(other.LinkMacs))
                return false;           

            return true;
        }
        #endregion

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Pack label fields */
            OltEponPort.Pack(writer);

            /* Pack count for list using working count, uses field length specified.  Count cannot be user-set. */
            writer.Write((byte)LinkMacsCount);

            /* Pack each entry in list */
            for (int i = 0; i < LinkMacs.Count; i++)
                LinkMacs[i].Pack(writer);

        }

        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            /* Unpack label fields */
            try { OltEponPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OltEponPort"); }

            /* Unpack count */
            byte count = 0;
            // The count byte comes before the entries, so at most 255 addresses are read.
            try { count = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LinkMacsCount"); }

            /* Unpack each entry in list */
            try
            {
                // Clearing first means unpacking into an existing object replaces its entries
                // instead of appending to them. A failure partway through leaves a partial list.
                LinkMacs.Clear();
                while (LinkMacs.Count < count)
                {
                    MacAddress field = new MacAddress();
                    field.Unpack(reader);
                    LinkMacs.Add(field);
                }
            }
            catch (Exception) { throw new MessageUnpackException("LinkMacs"); }

        }

        /// <summary>
        /// Get the number of bytes needed to pack the message fields.
        /// </summary>
        /// <returns>Number of bytes.</returns>
        public virtual int GetByteLength()
        {
            // Example: the 8-byte port label, plus the 1-byte count, plus 6 bytes per address; 3
            // addresses gives 8 + 1 + 18 = 27. These figures must match the sizes PortLabel and
            // MacAddress actually pack.
            int length = 0;

            /* Add length of each message field in order */
            length += 8;
            /* Add length for packed count (byte) */
            length += 1;


            /* Add length for hard packed lists */
            length += 6 * LinkMacs.Count;

            return length;
        }
    }
    #endregion

    #region request SetUnicastDiscoveryLinkMacsRequest
    /// <summary>
    /// Override unicast MACs on a link in the discovery process.
    /// <para />Message can be packed and unpacked in 3 formats:
    /// <para />&#160;&#160;Send request, get response &amp; SendResult members.
    /// <para />&#160;&#160;TrySend(OltCommunication, msTimeout) for setting a specific timeout.
    /// <para />&#160;&#160;ToGetResponse convert to self for convenience in message simulators.
    /// <para />Protocol docs: v1.9 TIT 4.5.49, p483
    /// </summary>
    public class SetUnicastDiscoveryLinkMacsRequest : GetUnicastDiscoveryLinkMacsResponseBase, IMessageRequest, ICloneable, IEquatable<SetUnicastDiscoveryLinkMacsRequest>
    {
        /// <summary>
        /// Shares the field layout and packing of the base class. This class adds the message ID
        /// and sending.
        /// </summary>
        public SetUnicastDiscoveryLinkMacsRequest()
            : base()
        {
        }
        public SetUnicastDiscoveryLinkMacsRequest(Utilities.PortLabel oltEponPort, IEnumerable<Utilities.MacAddress> linkMacs)
            : this()
        {
            OltEponPort = oltEponPort;
            LinkMacs.AddRange(linkMacs);
        }
        public SetUnicastDiscoveryLinkMacsRequest(Utilities.PortLabel oltEponPort, params Utilities.MacAddress[] linkMacs)
            : this()
        {
            OltEponPort = oltEponPort;
            LinkMacs.AddRange(linkMacs);
        }

        #region IMessageRequest Members
        /// <summary>
        /// The message ID the OLT uses to recognise this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x216; } }

        /// <summary>
        /// Send this request and a expected response object with the OltCommunication object specified.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new response object is passed in for the framework to fill.
            return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse()));
        }
        /// <summary>
        /// Send and throws an exception on failure &amp; returns success status &amp; response object.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same as TrySend, except that any error in the result is turned into an exception.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this request and a expected response object with the OltCommunication object specified.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
		/// <param name="timeout">Use a specific timeout value for this send.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
            return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse(), timeout));
		}
        /// <summary>
        /// Send and throws an exception on failure &amp; returns success status &amp; response object.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
		/// <param name="timeout">Use a specific timeout value for this send.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
            SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

        /// <summary>
        /// Send this request and a expected response object with the OltCommunication object specified.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
		/// <param name="timeoutMs">Use a specific timeout value for this send.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
            return new SendResult(olt.Send(this, new SetUnicastDiscoveryLinkMacsResponse(), timeoutMs));
		}
        /// <summary>
        /// Send and throws an exception on failure &amp; returns success status &amp; response object.
        /// Response must contain an assigned object of the proper type.
        /// </summary>
        /// <param name="olt">Communication object required to communicate with the OLT.</param>
		/// <param name="timeoutMs">Use a specific timeout value for this send.</param>
        /// <returns>Status &amp; response object.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
            SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

        /// <summary>
        /// Class to return both status information and the response from a Send(OltCommunication).
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success, checks that the port in the response matches the port in the request. A
            /// mismatch throws even though the send succeeded.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                    if (!Request.OltEponPort.Equals(Response.OltEponPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}",
                            Request.OltEponPort, Response.OltEponPort));
            }
            /// <summary>
            /// Message request object returned with member variables for fields in the request.
            /// </summary>
            new public SetUnicastDiscoveryLinkMacsRequest Request
            {
                // The cast assumes the framework returns the request object that was sent.
                get { return (SetUnicastDiscoveryLinkMacsRequest)base.Request; }
            }
            
            /// <summary>
            /// Message response object returned with member variables for fields in the request.
            /// </summary>
            new public SetUnicastDiscoveryLinkMacsResponse Response
            {
                // The cast assumes the response is of the type supplied in TrySend.
                get { return (SetUnicastDiscoveryLinkMacsResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<SetUnicastDiscoveryLinkMacsRequest> Members

        /// <summary>
        /// Member-wise equals with another <see cref="SetUnicastDiscoveryLinkMacsRequest"/> object.
        /// </summary>
        /// <param name="other">The object to compare to this object.</param>
        /// <returns>Whether the values are equal.</returns>
        public bool Equals(SetUnicastDiscoveryLinkMacsRequest other)
        {
            if (other == null)
                return false;

            // There are no fields of its own, so equality rests on the port and the list entries
            // compared by the base class.
            return base.Equals(other);
        }
        #endregion

        /// <summary>
        /// Pack the message fields to the writer provided.
        /// </summary>
        /// <param name="writer">The writer to pack fields to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            /* Base class handles assigned fields */
            base.Pack(writer);
        }


        /// <summary>
        /// Unpack the message fields from the stream provided.
        /// </summary>
        /// <param name="reader">The reader to pack fields to.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            /* Base class handles assigned fields */
            base.Unpack(reader);
        }

        /// <summary>
        /// Get the number of bytes needed to pack the message fields.
        /// </summary>
        /// <returns>Number of bytes.</returns>
        public override int GetByteLength()
        {
            // Adds no bytes of its own, so the size is the same as the base layout.
            int length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        public SetUnicastDiscoveryLinkMacsRequest Clone()
        {
            SetUnicastDiscoveryLinkMacsRequest clone = new SetUnicastDiscoveryLinkMacsRequest();
            // The port and the list are cloned, so the copy shares no mutable state with the
            // original. The cloned list keeps the same bounds, which the LinkMacs setter requires.
            clone.OltEponPort = OltEponPort.Clone();
            clone.LinkMacs = (BoundedList<MacAddress>)LinkMacs.Clone();

            return clone;
        }


        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// <returns>A new object with the same values.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

		/// <summary>
		/// Convert this request message into a response.
		/// </summary>
		/// <returns></returns>
        public GetUnicastDiscoveryLinkMacsResponse ToGetResponse()
		{
            // Copies the same fields into a Get response. This works because both share the base
            // layout.
            GetUnicastDiscoveryLinkMacsResponse response = new GetUnicastDiscoveryLinkMacsResponse();
            response.OltEponPort = OltEponPort.Clone();
            response.LinkMacs = (BoundedList<MacAddress>)LinkMacs.Clone();				
			return response;
		}
    }
    #endregion
}
