/*
 * Defines the Get Multicast VLAN request, whose only payload is the ONU port label to query. The
 * base class holds TargetPort with change notification, equality and binary packing. The derived
 * class adds message ID 276, send methods, cloning and conversion to Add and Delete responses.
 * Each TrySend overload creates an empty response, passes it with this request to
 * OltCommunication.Send, and wraps the outcome in the nested SendResult, which checks that the
 * reply names the same port. The Send variants call TrySend and then throw any errors recorded in
 * the result.
 */
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastVlanRequestBase : PackableNotifyBase, System.IEquatable<GetTelbezoMulticastVlanRequestBase>
    {
        #region Data Members
        /// <summary>
        /// This field is never null: the constructor sets a default label, and both the setter and
        /// Unpack go through a property that refuses null.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;
        #endregion

        #region Constructor
        public GetTelbezoMulticastVlanRequestBase()
        {
            // The default is a TelbezoOnuPortLabel21 instance, so Pack, GetByteLength and Equals
            // work on a new request before any port has been set.
            targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// The constructor chains to the default one first, so a label exists before the setter
        /// compares against it. Passing null throws ArgumentNullException.
        /// </summary>
        public GetTelbezoMulticastVlanRequestBase(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            TargetPort = targetPort;
        }
        #endregion

        #region Properties
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // The comparison comes before the null test, so assigning the current object is a
                // no-op with no PropertyChanged event; only a real change notifies listeners.
                if (value == TargetPort)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion

        #region IEquatable<GetTelbezoMulticastVlanRequestBase> Members
        /// <summary>
        /// Two requests are equal when their TargetPort values compare equal through the label's
        /// own Equals.
        /// </summary>
        public bool Equals(GetTelbezoMulticastVlanRequestBase other)
        {
            if (null == other)
            {
                return false;
            }
            if(!(this.TargetPort.Equals(other.TargetPort)))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Message Packing/Unpacking
        /// <summary>
        /// The wire form is just the packed label, with no length or count prefix.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// A failure inside StaticUnpack is rethrown under "TargetPort" with the inner FailurePath,
        /// so the error names the field that failed to read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// The length equals the label's own byte length, because the label is the whole payload.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += TargetPort.GetByteLength();


            return length;
        }
        #endregion
    }

    public class GetTelbezoMulticastVlanRequest : GetTelbezoMulticastVlanRequestBase, IMessageRequest, System.ICloneable, System.IEquatable<GetTelbezoMulticastVlanRequest>
    {
        #region Constructor
        public GetTelbezoMulticastVlanRequest()
            : base()
        {
        }

        public GetTelbezoMulticastVlanRequest(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            TargetPort = targetPort;
        }
        #endregion

        #region IMessagePart Members
        /// <summary>
        /// Because this is an explicit implementation, MessageID can be read only through the
        /// IMessagePart interface. The value 276 matches the descriptor's ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 276;
            }
        }
        #endregion

        #region SendResult Methods
        /// <summary>
        /// The new response is the object handed to OltCommunication.Send along with this request.
        /// SendResult then exposes it through its Response property.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            GetTelbezoMulticastVlanResponse response = new GetTelbezoMulticastVlanResponse();

            return new SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// This runs the same exchange as TrySend, but any errors the result records are thrown by
        /// ThrowErrorExceptions before it returns. Callers that want to inspect a failure should
        /// use TrySend instead.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout overloads differ only in what they pass to Send: a TimeSpan here, and
        /// milliseconds in the int version.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            GetTelbezoMulticastVlanResponse response = new GetTelbezoMulticastVlanResponse();

            return new SendResult(olt.Send(this, response, timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            GetTelbezoMulticastVlanResponse response = new GetTelbezoMulticastVlanResponse();

            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<GetTelbezoMulticastVlanRequest> Members
        /// <summary>
        /// There are no fields beyond the base class, so equality comes down to the base comparison
        /// of TargetPort.
        /// </summary>
        public bool Equals(GetTelbezoMulticastVlanRequest other)
        {
            if (null == other)
                return false;
            if (!base.Equals(other))
                return false;

            return true;
        }
        #endregion


        #region Packing/Unpacking
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion


        #region ICloneable Members
        /// <summary>
        /// Creates a copy of the items containing the same data in both
        /// </summary>
        public new GetTelbezoMulticastVlanRequest Clone()
        {
            GetTelbezoMulticastVlanRequest clone = new GetTelbezoMulticastVlanRequest();

            // The label's Clone is assigned rather than this request's own reference.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return clone;
        }

        /// <summary>
        /// Creates a copy of the items containing the same data in both
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion


        #region Generating Responses
        /// <summary>
        /// An Add response built this way carries only a cloned TargetPort; every other field keeps
        /// the Add response's defaults. ToDeleteResponse does the same for Delete.
        /// </summary>
        public AddTelbezoMulticastVlanResponse ToAddResponse()
        {
            AddTelbezoMulticastVlanResponse retval = new AddTelbezoMulticastVlanResponse();

            retval.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return retval;
        }

        public DeleteTelbezoMulticastVlanResponse ToDeleteResponse()
        {
            DeleteTelbezoMulticastVlanResponse retval = new DeleteTelbezoMulticastVlanResponse();

            retval.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return retval;
        }
        #endregion


        #region SendResult
        /// <summary>
        /// Every TrySend overload builds one of these. If the send succeeded and the reply's
        /// TargetPort differs from the request's, the constructor throws IDFieldMismatchException,
        /// so even TrySend can throw. When the send fails, no comparison is made.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (base.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }

            public new GetTelbezoMulticastVlanRequest Request
            {
                get
                {
                    // The cast through object converts the framework's request back to this class;
                    // it holds for results built by this class's TrySend, which passes this
                    // request to Send.
                    return (GetTelbezoMulticastVlanRequest)(object)base.Request;
                }
            }

            public new GetTelbezoMulticastVlanResponse Response
            {
                get
                {
                    return (GetTelbezoMulticastVlanResponse)(object)base.Response;
                }
            }
        }
        #endregion
    }
}
