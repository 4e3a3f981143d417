using System;
using System.Collections.Generic;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for message 0x0115; it derives from the get-response base, so it has the same
    /// TargetPort and VlanTags layout.
    /// </summary>
    public class AddCcOnuPortMulticastVlanRequest : GetCcOnuPortMulticastVlanResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddCcOnuPortMulticastVlanRequest>
    {
        #region Helper Types

        /// <summary>
        /// Contains the result of sending an request from AddCcOnuPortMulticastVlanRequest
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    var response = Response;
                    var request = Request;
                    // TargetPort is the ID field; a reply for any other port throws instead of
                    // giving a result.
                    if (!request.TargetPort.Equals(response.TargetPort))
                    {
                        var message = String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", request.TargetPort, response.TargetPort);
                        throw new IDFieldMismatchException(message);
                    }
                }
            }
            
            /// <summary>
            /// Gets the outbound packet sent with this result
            /// </summary>
            public new AddCcOnuPortMulticastVlanRequest Request
            {
                get { return (AddCcOnuPortMulticastVlanRequest)base.Request; }
            }

            /// <summary>
            /// Gets the inbound packet received on this result
            /// </summary>
            public new AddCcOnuPortMulticastVlanResponse Response
            {
                get { return (AddCcOnuPortMulticastVlanResponse)base.Response; }
            }
        }

        #endregion

        /// <summary>
        ///  Default constructor.
        /// </summary>
        public AddCcOnuPortMulticastVlanRequest()
        {}
        /// <summary>
        ///  Constructor with all non-flag fields, taking an enumeration as the last field.
        /// </summary>
        /// <param name="targetPort">
        /// The logical address of the port which the VLANs will be added to
        /// </param>
        /// /// <param name="vlanTags">
        /// Enumeration of VLANs to add to the port's scoped VLAN list
        /// </param>
        public AddCcOnuPortMulticastVlanRequest(TelbezoOnuPortLabel targetPort, IEnumerable<VlanTag> vlanTags)
            :this()
        {
            TargetPort = targetPort;
            // The tags are appended to the list the base already holds; the caller's enumeration
            // is not kept.
            VlanTags.AddRange(vlanTags);
        }

        /// <summary>
        ///  Constructor with all non-flag fields, taking a variable length argument list as the last field.
        /// </summary>
        /// <param name="targetPort">
        /// The logical address of the port which the VLANs will be added to
        /// </param>
        /// /// <param name="vlanTags">
        /// Variable number of VLANs to add to the port's scoped VLAN list
        /// </param>
        public AddCcOnuPortMulticastVlanRequest(TelbezoOnuPortLabel targetPort, params VlanTag[] vlanTags)
            :this()
        {
            TargetPort = targetPort;
            VlanTags.AddRange(vlanTags);
        }

        /// <summary>
        /// Must match the response's 0x0115 for the reply to pair with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0115; } }


        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The reply is unpacked into a new response object made for each send.
            return new SendResult(olt.Send(this, new AddCcOnuPortMulticastVlanResponse()));
        }

        /// <summary>
        /// Sends this message to the given OLT, and throws an exception if the call fails.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Errors are raised only here; TrySend returns them in the result, except an ID
            // mismatch, which always throws.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeout">The amount of time to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddCcOnuPortMulticastVlanResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the given OLT.  This call will fail with an exception if the call fails.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeout">The amount of time to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response, if any</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddCcOnuPortMulticastVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message to the given OLT.
        /// </summary>
        /// <param name="olt">The olt to which the message will be sent</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before throwing a timeout exception</param>
        /// <returns>A SendResult, containing the OLT response</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///  Tests equality of two AddCcOnuPortMulticastVlanRequest packets
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether or not the packets are identical.</returns>
        public Boolean Equals(AddCcOnuPortMulticastVlanRequest other)
        {
            if(ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Pack the content of the struct into the provided stream.
        /// </summary>
        /// <param name="writer">Where the buffer is written to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the content of the struct from a provided buffer.
        /// </summary>
        /// <param name="reader">Where the buffer is read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes required to store this packet.
        /// </summary>
        /// <returns>The number of bytes required to store this packet</returns>
        public override int GetByteLength()
        {
            int currentLength = base.GetByteLength();

            // No extra bytes beyond the base TargetPort and VLAN list.
            return currentLength + 0;
        }
        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this instance.
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public new AddCcOnuPortMulticastVlanRequest Clone()
        {
            var theClone = new AddCcOnuPortMulticastVlanRequest();
            theClone.TargetPort = TargetPort.Clone();
            // The VLAN list is cloned as well, so changing the clone's tags leaves this request's
            // tags as they are.
            theClone.VlanTags = VlanTags.Clone();

            return theClone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Clones this instance to a GetCcOnuPortMulticastVlanResponse instance.
        /// </summary>
        public GetCcOnuPortMulticastVlanResponse ToGetResponse()
        {
            // A get response has the same fields, so both the port and the tag list are carried
            // over.
            var theClone = new GetCcOnuPortMulticastVlanResponse();
            theClone.TargetPort = TargetPort.Clone();
            theClone.VlanTags = VlanTags.Clone();
            
            return theClone;
        }
        /// <summary>
        /// Clones this instance to a DeleteCcOnuPortMulticastVlanRequest instance.
        /// </summary>
        public DeleteCcOnuPortMulticastVlanRequest ToDeleteRequest()
        {
            // The delete request gets the same port and tags, so the VLANs just added can be
            // removed.
            var theClone = new DeleteCcOnuPortMulticastVlanRequest();
            theClone.TargetPort = TargetPort.Clone();
            theClone.VlanTags = VlanTags.Clone();
            
            return theClone;
        }
    }
}
