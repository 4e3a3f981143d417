/*
 * Defines the message that applies a Telbezo21IadOperation to the ONU named by a MAC address,
 * together with its descriptor and field descriptors. The request packs TargetOnu, counted as 6
 * bytes, followed by the operation as a 4-byte uint. The response packs only TargetOnu. Both use
 * message ID 0x0270, the same value the descriptor registers. SendResult throws when the
 * response's TargetOnu differs from the request's. The descriptor marks TargetOnu as the ID field
 * shared by both sides and IadOperation as request-only, and it offers no converters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message classes.

    public class SetTelbezo21IadOperationRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetTelbezo21IadOperationRequest>
    {
        #region Member variables

        private MacAddress targetOnu;
        private Telbezo21IadOperation iadOperation;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from a new MacAddress and ReRegister, so a request built with this constructor
        /// can be packed before anything is set.
        /// </summary>
        public SetTelbezo21IadOperationRequest()
        {
            this.targetOnu = new MacAddress();
            this.iadOperation = Telbezo21IadOperation.ReRegister;
        }

        /// <summary>
        /// Assigns through the setters, so a null targetOnu throws ArgumentNullException and each
        /// changed value raises PropertyChanged.
        /// </summary>
        public SetTelbezo21IadOperationRequest(MacAddress targetOnu, Telbezo21IadOperation iadOperation) : this()
        {
            TargetOnu = targetOnu;
            IadOperation = iadOperation;
        }

        #endregion

        #region Properties

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Returns early on the value already held. A null falls through to the throw, so
                // targetOnu never becomes null.
                if (value == TargetOnu) return;
                if (value == null) throw  new ArgumentNullException();

                this.targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public Telbezo21IadOperation IadOperation
        {
            get { return iadOperation; }
            set
            {
                if (value == IadOperation) return;

                this.iadOperation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadOperation"));
            }
        }

        /// <summary>
        /// Must equal the response's MessageID and the 0x0270 passed to
        /// SetTelbezo21IadOperationDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0270; }
        }

        #endregion

        #region Methods

        public SendResult TrySend(OltCommunication olt)
        {
            // Passes a new empty response for Send to fill. A TargetOnu mismatch throws from the
            // SendResult constructor; other errors are left in the result.
            return new SendResult(olt.Send(this, new SetTelbezo21IadOperationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Throws for an error result and otherwise returns it unchanged.
            SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21IadOperationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Works like the TimeSpan overload, with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new SetTelbezo21IadOperationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public bool Equals(SetTelbezo21IadOperationRequest other)
        {
            if (other == null) return false;

            // The unqualified two-argument Equals is the static object.Equals, which boxes both
            // enum values and compares them by value.
            return TargetOnu.Equals(other.TargetOnu) && Equals(IadOperation, other.IadOperation);
        }

        #region IBytePackable methods

        public override void Pack(BinaryWriter writer)
        {
            // Order must match Unpack and GetByteLength: the address first, then the operation as
            // a uint. For example, 6 plus 4 gives 10 bytes.
            TargetOnu.Pack(writer);
            writer.Write((uint)IadOperation);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The address is unpacked into the existing instance, so no TargetOnu change
            // notification fires. Read failures are rethrown as MessageUnpackException naming the
            // field.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            // The uint is cast without checking the enum's defined members, so any value read is
            // kept.
            try { IadOperation = (Telbezo21IadOperation)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadOperation"); }
        }

        /// <summary>
        /// The size is counted by hand: 6 for TargetOnu plus 4 for the uint operation gives 10.
        /// This must change whenever Pack changes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 4;
            return length;
        }
        #endregion

        #region ICloneable methods
        public SetTelbezo21IadOperationRequest Clone()
        {
            SetTelbezo21IadOperationRequest clone = new SetTelbezo21IadOperationRequest();
            
            // Cloning TargetOnu keeps the copy from sharing a MacAddress that Unpack would
            // overwrite in place.
            clone.TargetOnu = TargetOnu.Clone();
            clone.IadOperation = IadOperation;
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion

        #region Classes

        #region SendResult

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    // TargetOnu is the only field checked, since the response carries nothing
                    // else. A mismatch throws out of the constructor, so even TrySend throws.
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu,
                                          Response.TargetOnu));
                }
            }

            public new SetTelbezo21IadOperationRequest Request
            {
                // The cast relies on base.Request being the request object that TrySend passed to
                // Send.
                get { return (SetTelbezo21IadOperationRequest) base.Request; }
            }

            public new SetTelbezo21IadOperationResponse Response
            {
                get { return (SetTelbezo21IadOperationResponse) base.Response; }
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Echoes only the target ONU address; it carries no operation field.
    /// </summary>
    public class SetTelbezo21IadOperationResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetTelbezo21IadOperationResponse>
    {
        #region Member variables

        private MacAddress targetOnu;

        #endregion

        #region Constructors

        public SetTelbezo21IadOperationResponse()
        {
            // Starts with an empty MacAddress so Pack and Equals work before Unpack fills it.
            this.targetOnu = new MacAddress();
        }

        #endregion

        #region Properties

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == TargetOnu) return;
                if (value == null) throw  new ArgumentNullException();

                this.targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0270; }
        }

        #endregion

        #region Methods

        public bool Equals(SetTelbezo21IadOperationResponse other)
        {
            if (other == null) return false;

            return TargetOnu.Equals(other.TargetOnu);
        }

        #region IBytePackable methods

        public override void Pack(BinaryWriter writer)
        {
            // Writes only the address, matching the 6 counted by GetByteLength.
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }
        #endregion

        #region ICloneable methods
        public SetTelbezo21IadOperationResponse Clone()
        {
            SetTelbezo21IadOperationResponse clone = new SetTelbezo21IadOperationResponse();
            
            // The address is cloned so the copy owns its own MacAddress.
            clone.TargetOnu = TargetOnu.Clone();
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion
    }

    #endregion

    #region Message descriptor class.

    /// <summary>
    /// Ties the request and response types to 0x0270, with a name, display texts and the Telbezo
    /// category.
    /// </summary>
    internal class SetTelbezo21IadOperationDescriptor : MessageDescriptor
    {
        #region Constructors

        public SetTelbezo21IadOperationDescriptor() 
            : base(typeof(SetTelbezo21IadOperationRequest), typeof(SetTelbezo21IadOperationResponse), 0x0270, "SetTelbezo21IadOperation", "Set TELBEZO 2.1 IAD Operation", "Set TELBEZO 2.1 IAD Operation", Categories.Telbezo)
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Returns a new empty array on each read, so no conversion is offered in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        #endregion

        #region Methods

        #region GetAllFields, GetIDFields, GetRequestFields, and GetResponseFields

        /// <summary>
        /// Builds new descriptor instances on each call. The list is the same as GetRequestFields,
        /// because IadOperation exists only on the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
                new SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezo21IadOperation_Request_IadOperationFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetOnu is the only ID field, the same field SendResult checks on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
                new SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezo21IadOperation_Request_IadOperationFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response exposes just TargetOnu, as it packs nothing else.
            return new IFieldDescriptor[]
            {
                new SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor()
            };
        }

        #endregion

        #endregion
    }

    #region Field descriptor classes.

    /// <summary>
    /// Reads and writes TargetOnu on either message type through its property, so setting null
    /// throws ArgumentNullException.
    /// </summary>
    internal class SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, SetTelbezo21IadOperationRequest, SetTelbezo21IadOperationResponse>
    {
        public SetTelbezo21IadOperation_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address")
        { }

        public override MacAddress GetValue(SetTelbezo21IadOperationRequest parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(SetTelbezo21IadOperationRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(SetTelbezo21IadOperationResponse parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(SetTelbezo21IadOperationResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

    }

    /// <summary>
    /// Bound to the request type only, because the response has no IadOperation.
    /// </summary>
    internal class SetTelbezo21IadOperation_Request_IadOperationFieldDescriptor : FieldDescriptor<Telbezo21IadOperation, SetTelbezo21IadOperationRequest>
    {
        public SetTelbezo21IadOperation_Request_IadOperationFieldDescriptor()
            : base("IadOperation", "IAD Operation", "TELBEZO IAD Operation")
        { }

        public override Telbezo21IadOperation GetValue(SetTelbezo21IadOperationRequest parent)
        {
            return parent.IadOperation;
        }

        public override void SetValue(SetTelbezo21IadOperationRequest parent, Telbezo21IadOperation value)
        {
            parent.IadOperation = value;
        }

    }

    #endregion

    #endregion
}
