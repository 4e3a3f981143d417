/*
 * Defines the request that asks for the multicast groups of one port, identified by a
 * TelbezoOnuPortLabel, under message ID 0x0117. The port label is the whole payload: the label
 * packs and unpacks itself, and it is counted as 8 bytes. On success, SendResult checks that the
 * reply names the same port, and throws before the caller sees a reply for a different port. The
 * Send and TrySend overloads differ only in how a timeout is given, and Send adds
 * ThrowErrorExceptions on top of TrySend.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetTelbezoOnuPortGetMulticastGroupsRequest : PackableNotifyBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetTelbezoOnuPortGetMulticastGroupsRequest>
    {
        #region Member
        private TelbezoOnuPortLabel targetPort;
        #endregion Member

        #region Constructors
        public GetTelbezoOnuPortGetMulticastGroupsRequest()
        {
            // Creating a label here means TargetPort is non-null from the start; after that, the
            // setter refuses null.
            this.targetPort = new TelbezoOnuPortLabel();
        }

        public GetTelbezoOnuPortGetMulticastGroupsRequest(TelbezoOnuPortLabel targetPort)
            :this()
        {
            // Goes through the setter, so a null targetPort throws ArgumentNullException here.
            this.TargetPort = targetPort;
        }
        #endregion Constructors

        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // Returns early, without a change notification, when the same label is assigned
                // again.
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion Properties

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get { return 0x0117; }
        }

        #endregion IMessagePart Members

        #region IRequest Members

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // This check runs inside the constructor, so even TrySend can throw
                // IDFieldMismatchException when a successful reply carries a different TargetPort
                // than the request. Failed results skip the check.
                if (this.IsSuccess)
                {
           			if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
           				throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        	this.Request.TargetPort,
                        	this.Response.TargetPort));
                }

            }
            public new GetTelbezoOnuPortGetMulticastGroupsRequest Request
            {
                get { return (GetTelbezoOnuPortGetMulticastGroupsRequest)base.Request; }
            }

            public new GetTelbezoOnuPortGetMulticastGroupsResponse Response
            {
                get { return (GetTelbezoOnuPortGetMulticastGroupsResponse)base.Response; }
            }
        }

        #region Call OltCommunication Extensions
        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each call supplies a new response object; its TargetPort is what the SendResult
            // constructor compares against the request.
            return new GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult(olt.Send(this, new GetTelbezoOnuPortGetMulticastGroupsResponse()));
        }

        /// <summary>
        /// Adds ThrowErrorExceptions to TrySend, so error states are raised rather than returned in
        /// the result.
        /// </summary>
        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult res = this.TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult(olt.Send(this, new GetTelbezoOnuPortGetMulticastGroupsResponse(), timeout));
        }

        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult res = this.TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult(olt.Send(this, new GetTelbezoOnuPortGetMulticastGroupsResponse(), timeoutMs));
        }

        public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult res = this.TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
        #endregion Call OltCommunication Extensions

        #endregion IRequest Members

        #region Object Equality
        public bool Equals(GetTelbezoOnuPortGetMulticastGroupsRequest other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            // Equality rests only on the port label, the request's one field.
            return
                this.TargetPort.Equals(other.TargetPort);
        }
        #endregion Object Equality

        #region IBinaryPackable Members

        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failure inside the label is rethrown with TargetPort as the field name plus
                // the label's own FailurePath, so the report shows where in the nested structure
                // reading stopped. Only MessageUnpackException is caught here; other exceptions
                // pass through unchanged.
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
        #endregion IBinaryPackable Members

        public virtual int GetByteLength()
        {
            int length = 0;
			// The fixed size of the packed TargetPort label.
			length += 8;
            return length;
        }

        #region ICloneable Members
        public GetTelbezoOnuPortGetMulticastGroupsRequest Clone()
        {
            GetTelbezoOnuPortGetMulticastGroupsRequest clone = new GetTelbezoOnuPortGetMulticastGroupsRequest();
            // Uses the label's Clone rather than the same label object, and assigns it through the
            // setter.
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Members
    }
}
