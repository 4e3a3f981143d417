/*
 * Defines message 310 as a request and a response that each carry one TelbezoOnuPortLabel, plus a
 * descriptor that registers the pair under the Telbezo category. A caller sets TargetPort on a
 * request and calls Send or TrySend. The request hands itself and an empty response to
 * OltCommunication.Send, and the nested SendResult wraps the outcome and checks that the reply
 * echoes the same target. Both halves serialize by delegating to the label's Pack and Unpack, and
 * the field descriptor reads and writes TargetPort through the same property setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Version1
{
    #region Request
    /// <summary>
    /// Outgoing half of message 310; the target port is both its only payload and the ID field the
    /// reply must echo back.
    /// </summary>
    public class TelbezoOnuClearClassificationRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TelbezoOnuClearClassificationRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default label and the setter rejects null, so
        /// members below use it without null checks.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel targetPort;

        public TelbezoOnuClearClassificationRequest()
        {
            this.targetPort = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Assigns through the property after the default constructor has run, so a null argument
        /// throws instead of leaving the field null.
        /// </summary>
        public TelbezoOnuClearClassificationRequest(Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }

        public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // When the new label is == to the stored one by the label type's operator, nothing
                // is assigned and no PropertyChanged fires.
                if (value == this.TargetPort)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Readable only through IMessagePart; 310 matches the response's ID and the number given
        /// to the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 310; }
        }

        /// <summary>
        /// The SendResult constructor can throw IDFieldMismatchException for a successful reply
        /// with a different target, so this Try method can still throw.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuClearClassificationResponse()));
        }


        /// <summary>
        /// Same exchange as TrySend, followed by ThrowErrorExceptions on the result before it is
        /// returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult response = this.TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// The timed overloads pass a TimeSpan or a millisecond count through to
        /// OltCommunication.Send and otherwise match the untimed pair.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuClearClassificationResponse(), timeout));
        }


        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = this.TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoOnuClearClassificationResponse(), timeoutMs));
        }


        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult response = this.TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }
        /// <summary>
        /// Equality is decided by the target labels alone; null gives false.
        /// </summary>
        public bool Equals(TelbezoOnuClearClassificationRequest other)
        {

            if (other == null)
            {
                return false;
            }
            return this.TargetPort.Equals(other.TargetPort);
        }



        /// <summary>
        /// The body is exactly the label's packed bytes, which Unpack reads back in the same
        /// layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// The existing label is filled in place, so the property setter and its PropertyChanged
        /// event are not involved.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught. It is rethrown with the field name
                // TargetPort and the nested FailurePath; other exceptions pass through unchanged.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

        }

        /// <summary>
        /// Constant 8 bytes (0x08) for the single label field; the label's own size is not
        /// consulted.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 0x08;
            return length;
        }

        public TelbezoOnuClearClassificationRequest Clone()
        {
            TelbezoOnuClearClassificationRequest clone = new TelbezoOnuClearClassificationRequest();
            // Copies the label through its Clone so the new request does not hold this request's
            // label object.
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }




        /// <summary>
        /// Typed wrapper over SendMessageResponse; its Request and Response properties hide the
        /// base ones with casts to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {

            internal SendResult(SendMessageResponse result)
                : base(result)
            {

                // A successful reply must return a TargetPort equal to the request's by Equals. On
                // a mismatch the constructor throws, so no result object reaches the caller; a
                // reply that is not successful is not checked.
                if (this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                            this.Request.TargetPort, this.Response.TargetPort)
                            );
                }
            }

            new public TelbezoOnuClearClassificationRequest Request
            {
                // TrySend always pairs this request type with a TelbezoOnuClearClassificationResponse,
                // and these casts rely on that pairing.
                get { return (TelbezoOnuClearClassificationRequest)base.Request; }
            }

            new public TelbezoOnuClearClassificationResponse Response
            {
                get { return (TelbezoOnuClearClassificationResponse)base.Response; }
            }
        }
    }
    #endregion

    #region Response
    /// <summary>
    /// Incoming half of message 310; TrySend supplies an empty instance to OltCommunication.Send,
    /// and SendResult compares its target with the request's.
    /// </summary>
    public class TelbezoOnuClearClassificationResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TelbezoOnuClearClassificationResponse>
    {
        /// <summary>
        /// Kept non-null by the constructor and by the setter's null check.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel targetPort;

        public TelbezoOnuClearClassificationResponse()
        {
            this.targetPort = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel();
        }

        public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // An equal label by == is a no-op without an event; null throws
                // ArgumentNullException.
                if (value == this.TargetPort)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }


        /// <summary>
        /// Shares ID 310 with the request, so both directions use one message number.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 310; }
        }

        public bool Equals(TelbezoOnuClearClassificationResponse other)
        {

            if (other == null)
            {
                return false;
            }
            return this.TargetPort.Equals(other.TargetPort);
        }




        /// <summary>
        /// Same layout as the request: only the label is written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Wraps unpack failures with the field name; other exception types are not caught.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

        }

        /// <summary>
        /// Fixed at 8, the same as the request, as both carry only the label.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 0x08;
            return length;
        }

        public TelbezoOnuClearClassificationResponse Clone()
        {
            TelbezoOnuClearClassificationResponse clone = new TelbezoOnuClearClassificationResponse();
            // The clone gets its own label from the label's Clone.
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

    }
    #endregion

    #region Descriptor


    /// <summary>
    /// Same shape as the other message descriptors, but filed under Categories.Telbezo with ID 310.
    /// </summary>
    class TelbezoOnuClearClassificationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID passed here must agree with the MessageID that both message types return.
        /// </summary>
        public TelbezoOnuClearClassificationDescriptor()
            : base(
            typeof(TelbezoOnuClearClassificationRequest),
            typeof(TelbezoOnuClearClassificationResponse),
            310,
            "TelbezoOnuClearClassification",
            "Telbezo ONU Clear Classification",
            "Clear ONU classification",
            Categories.Telbezo)
        { }
        /// <summary>
        /// No converters in either direction; each read returns a new empty array.
        /// </summary>
        public override IEnumerable< IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable< IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// The target port is the only field, so one field descriptor type fills all four lists;
        /// each call builds new instances.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
            new TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Listing TargetPort as an ID field matches SendResult's check that a reply echoes it.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
            new TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable< IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
            new TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable< IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
            new TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor(),
            };
        }


    }



    /// <summary>
    /// Gives the framework generic get and set access to TargetPort on both the request and the
    /// response.
    /// </summary>
    class TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel, TelbezoOnuClearClassificationRequest, TelbezoOnuClearClassificationResponse>
    {
        public TelbezoOnuClearClassification_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port") { }

        public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel GetValue(TelbezoOnuClearClassificationRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(TelbezoOnuClearClassificationRequest parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel value)
        {
            // Goes through the property, so null throws ArgumentNullException and a changed label
            // raises PropertyChanged.
            parent.TargetPort = value;
        }

        public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel GetValue(TelbezoOnuClearClassificationResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(TelbezoOnuClearClassificationResponse parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }


    }


    #endregion

}
