using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Priority VLAN
    /// 
    /// Link Priority VLAN
    /// </summary>
    public sealed class GetPriorityVlanRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetPriorityVlanRequest>
	{
        private MacAddress link;

        /// <summary>
        /// Starts with a fresh MacAddress so that Link is never null. Pack, Equals and Clone all
        /// dereference it without checking.
        /// </summary>
        public GetPriorityVlanRequest()
        {
            link = new MacAddress();
        }

        public GetPriorityVlanRequest(MacAddress link): this()
        {
            Link = link;
        }

        /// <summary>
        /// Link
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            // Rejects null so that the non-null invariant set by the constructor holds for the
            // object's whole life.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                link = value;
            }

        }

        /// <summary>
        /// Message ID depends on the type of message. See TIP specification for details.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Shares ID 125 with GetPriorityVlanResponse and GetPriorityVlanDescriptor, so all
            // three must change together.
            get { return 125; }
        }

        #region Sending messages

        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is handed over for the reply to be unpacked into. SendResult
            // then checks that the reply names the same link.
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPriorityVlanResponse(), timeoutMs));
        }

		#endregion

		/// <summary>
		/// Comparing message parts
		/// </summary>
        public Boolean Equals(GetPriorityVlanRequest other)
		{
			if (other == null)
			{
				return false;
			}

            // Only Link is compared, because it is the request's only field.
            return Link.Equals(other.Link);
		}	
		
		#region Byte packing methods

        /// <summary>
        /// Write messagepart into BinaryWriter as bytes
        /// </summary>
        /// <param name="writer">Writer that data is written to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is only the 6-byte MAC, so Pack, Unpack and GetByteLength must stay in
            // step.
            Link.Pack(writer);
        }

        /// <summary>
        /// Read bytes from BinaryReader and build messagepart. Only works if length of byte array is same as expected. Intended for packed messageparts.
        /// </summary>
        /// <param name="reader">Reader that data is read from</param>
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }
        
        /// <summary>
        /// Length of the packed form of this MessagePart.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int length = 0;

            // 6 bytes for the link MAC, the request's only field.
            length = length + 6;

            return length;
        }
		#endregion

		#region Clone methods
		
		/// <summary>
		/// Clone Message part
		/// </summary>
		/// <returns>A copy of the message part, rather than a copy of the reference</returns>
        public GetPriorityVlanRequest Clone()
		{
            GetPriorityVlanRequest result = new GetPriorityVlanRequest();

		    // Clones the MAC so that changing the copy's link leaves this request unchanged.
		    result.Link = Link.Clone();

            return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion


        /// <summary>
        /// Create the corresponding response message part populated with the Id fields from the request.
        /// </summary>
        public SetPriorityVlanResponse ToSetResponse()
        {
            // Builds the Set reply for the same link with only the ID field filled in. The MAC is
            // cloned so the two messages do not share it.
            SetPriorityVlanResponse message = new SetPriorityVlanResponse();
            message.Link = Link.Clone();
            return message;
        }

        #region SendResult definition

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success. A reply that names a different link throws
                // IDFieldMismatchException from the constructor, so the caller never receives a
                // SendResult for a mismatched reply.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", 
                                                        Request.Link,
                                                        Response.Link));
                }
            }

            /// <summary>
            /// Narrows the base types with these casts, which rely on Send always pairing this
            /// request with a GetPriorityVlanResponse.
            /// </summary>
            public new GetPriorityVlanRequest Request
            {
                get { return (GetPriorityVlanRequest)base.Request; }
            }

            public new GetPriorityVlanResponse Response
            {
                get { return (GetPriorityVlanResponse)base.Response; }
            }
        }

        #endregion
    }
}
