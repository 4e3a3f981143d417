/*
 * Defines message 54 as a request and a response that each carry one port label, plus a descriptor
 * that registers the pair with the message framework. A caller sets PortToClear on a request and
 * calls Send or TrySend. The request hands itself and an empty response to OltCommunication.Send,
 * and the nested SendResult wraps what comes back and checks that the reply echoes the same label.
 * Both halves serialize by delegating to the label's own Pack and Unpack. The field descriptor
 * reaches the label through the same property setters, so generic tooling gets the null check and
 * change events too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Version1
{
    #region Request
    /// <summary>
    /// Outgoing half of message 54; the port label is its only payload and also the ID field the
    /// reply must echo back.
    /// </summary>
    public class ClearOnuDynamicMacTableRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearOnuDynamicMacTableRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default label and the setter rejects null, so the
        /// members below dereference it without checks.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.PortLabel portToClear;

        public ClearOnuDynamicMacTableRequest()
        {
            this.portToClear = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the property, so a null
        /// argument throws ArgumentNullException instead of leaving the field null.
        /// </summary>
        public ClearOnuDynamicMacTableRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel portToClear)
            : this()
        {
            this.PortToClear = portToClear;
        }

        public Ixnedex.Host.Messages.Version1.Structures.PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                // Skips both the assignment and the PropertyChanged event when the new label is ==
                // to the stored one, as decided by the label type's equality operator.
                if (value == this.PortToClear)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.portToClear = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToClear"));
            }
        }

        /// <summary>
        /// Explicit interface member, so the ID can only be read through IMessagePart; 54 matches
        /// the response's ID and the number given to the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 54; }
        }

        /// <summary>
        /// Passes a fresh response object to OltCommunication.Send. The SendResult constructor can
        /// still throw IDFieldMismatchException on a successful reply whose label differs, so
        /// TrySend is not free of exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse()));
        }


        /// <summary>
        /// Same exchange as TrySend, then ThrowErrorExceptions is called on the result before it is
        /// returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult response = this.TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// The timed overloads forward a TimeSpan or a millisecond count to OltCommunication.Send
        /// and otherwise behave like the untimed pair.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse(), timeout));
        }


        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = this.TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new ClearOnuDynamicMacTableResponse(), timeoutMs));
        }


        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult response = this.TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }
        /// <summary>
        /// Two requests are equal when their labels are equal by the label's Equals; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(ClearOnuDynamicMacTableRequest other)
        {

            if (other == null)
            {
                return false;
            }
            return this.PortToClear.Equals(other.PortToClear);
        }



        /// <summary>
        /// The wire body is exactly the label's packed bytes, so Unpack must read the same layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        /// <summary>
        /// The label object is read in place and the property setter is not used, so this class
        /// raises no PropertyChanged here.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.PortToClear.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught. It is rethrown with the field name and
                // the nested FailurePath, so the error says which field failed; any other
                // exception passes through unchanged.
                throw new MessageUnpackException("PortToClear", ex.FailurePath);
            }

        }

        /// <summary>
        /// Returns the constant 8 (0x08) for the single label field without asking the label for
        /// its size, so the count stays 8 whatever the label packs.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 0x08;
            return length;
        }

        public ClearOnuDynamicMacTableRequest Clone()
        {
            ClearOnuDynamicMacTableRequest clone = new ClearOnuDynamicMacTableRequest();
            // Uses the label's Clone instead of assigning this request's label object, and sets it
            // through the property on a freshly built request.
            clone.PortToClear = this.PortToClear.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }




        /// <summary>
        /// Typed wrapper over SendMessageResponse whose Request and Response properties hide the
        /// base ones with casts to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {

            internal SendResult(SendMessageResponse result)
                : base(result)
            {

                // A successful reply must carry a label equal to the request's by Equals. A
                // mismatch throws from the constructor, so the caller gets no SendResult; a reply
                // that is not successful skips the check.
                if (this.IsSuccess && !this.Request.PortToClear.Equals(this.Response.PortToClear))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! PortToClear value was {0}, is now {1}",
                            this.Request.PortToClear, this.Response.PortToClear)
                            );
                }
            }

            new public ClearOnuDynamicMacTableRequest Request
            {
                get { return (ClearOnuDynamicMacTableRequest)base.Request; }
            }

            new public ClearOnuDynamicMacTableResponse Response
            {
                get { return (ClearOnuDynamicMacTableResponse)base.Response; }
            }
        }
    }
    #endregion

    #region Response
    /// <summary>
    /// Incoming half of message 54; TrySend creates an empty instance of it for
    /// OltCommunication.Send, and SendResult compares its label with the request's.
    /// </summary>
    public class ClearOnuDynamicMacTableResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearOnuDynamicMacTableResponse>
    {
        /// <summary>
        /// Never null, by the same rule as the request: the constructor fills it and the setter
        /// refuses null.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.PortLabel portToClear;

        public ClearOnuDynamicMacTableResponse()
        {
            this.portToClear = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
        }

        public Ixnedex.Host.Messages.Version1.Structures.PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                // An equal label by == is a no-op without an event; null throws
                // ArgumentNullException.
                if (value == this.PortToClear)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.portToClear = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToClear"));
            }
        }


        /// <summary>
        /// Same ID, 54, as the request, so the request and its reply share one message number.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 54; }
        }

        public bool Equals(ClearOnuDynamicMacTableResponse other)
        {

            if (other == null)
            {
                return false;
            }
            return this.PortToClear.Equals(other.PortToClear);
        }




        /// <summary>
        /// Layout mirrors the request: the body is only the label.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.PortToClear.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The failure is tagged with the field name PortToClear; exceptions of other types
                // are not wrapped.
                throw new MessageUnpackException("PortToClear", ex.FailurePath);
            }

        }

        /// <summary>
        /// Fixed at 8, the same as the request, since both carry only the label.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 0x08;
            return length;
        }

        public ClearOnuDynamicMacTableResponse Clone()
        {
            ClearOnuDynamicMacTableResponse clone = new ClearOnuDynamicMacTableResponse();
            // Gives the clone its own label from the label's Clone rather than sharing this
            // response's label object.
            clone.PortToClear = this.PortToClear.Clone();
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
    /// Files this message under Classification, while the TELBEZO clear messages use the Telbezo category.
    /// </summary>
    class ClearOnuDynamicMacTableDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers both types under ID 54 with a name, display title, description and category;
        /// the ID has to agree with the MessageID that both types return.
        /// </summary>
        public ClearOnuDynamicMacTableDescriptor()
            : base(
            typeof(ClearOnuDynamicMacTableRequest),
            typeof(ClearOnuDynamicMacTableResponse),
            54,
            "ClearOnuDynamicMacTable",
            "Clear ONU Dynamic MAC Table",
            "Clear all dynamic bridging entries from ONU",
            Categories.Classification)
        { }
        /// <summary>
        /// Neither direction has converters; each read returns a new empty array.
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
        /// The port label is the message's only field, so the same field descriptor type appears in
        /// all four lists, and each call builds new instances.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
            new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        /// <summary>
        /// Listing the label as an ID field matches the SendResult check that a reply must echo it.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
            new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        public override IEnumerable< IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
            new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }

        public override IEnumerable< IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
            new ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor(),
            };
        }


    }



    /// <summary>
    /// Binds the PortToClear property of both the request and the response to the framework's
    /// generic field access.
    /// </summary>
    class ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.PortLabel, ClearOnuDynamicMacTableRequest, ClearOnuDynamicMacTableResponse>
    {
        public ClearOnuDynamicMacTable_IDField_PortToClearFieldDescriptor()
            : base("PortToClear", "Port To Clear", "ONU port to clear learned entries from") { }

        public override Ixnedex.Host.Messages.Version1.Structures.PortLabel GetValue(ClearOnuDynamicMacTableRequest parent)
        {
            return parent.PortToClear;
        }

        /// <summary>
        /// Writes through the property, so null throws ArgumentNullException and a changed label
        /// raises PropertyChanged.
        /// </summary>
        public override void SetValue(ClearOnuDynamicMacTableRequest parent, Ixnedex.Host.Messages.Version1.Structures.PortLabel value)
        {
            parent.PortToClear = value;
        }

        public override Ixnedex.Host.Messages.Version1.Structures.PortLabel GetValue(ClearOnuDynamicMacTableResponse parent)
        {
            return parent.PortToClear;
        }

        public override void SetValue(ClearOnuDynamicMacTableResponse parent, Ixnedex.Host.Messages.Version1.Structures.PortLabel value)
        {
            parent.PortToClear = value;
        }


    }


    #endregion

}
