using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <remarks><strong>CAUTION: THIS CLASS WILL BE OVERWRITTEN BY CODE GENERATION!</strong><br/>
    /// Allows an OLT to instruct the ONU to do packet clasification based on TELBEZO rules. The picking of rule types and operand length/value combination
    /// must be the same for all the rules added, otherwise a separated set of rules need to be created.</para>
    /// </remarks>
    public class GetTelbezoClassificationResponseBase : PackableNotifyBase,
        IEquatable<GetTelbezoClassificationResponseBase>
    {
        private TelbezoOnuPortLabelBase targetPort;
        private BoundedList<TelbezoOnuClassifRule> rules;

        /// <summary>
        /// Constructs an instance with default values
        /// </summary>
        public GetTelbezoClassificationResponseBase()
        {
            // A new object starts with a TelbezoOnuPortLabel21 label and an empty rule list, so
            // TargetPort is never null even before a value is set.
            targetPort = new TelbezoOnuPortLabel21();
            rules = new BoundedList<TelbezoOnuClassifRule>();
        }

        /// <summary>
        /// Constructs an instance with the specified values
        /// </summary>
        public GetTelbezoClassificationResponseBase(
            TelbezoOnuPortLabelBase targetPort, IEnumerable<TelbezoOnuClassifRule> rules): this()
        {
            // These go through the property setters, so a null port throws ArgumentNullException
            // here and a PropertyChanged event is raised.
            TargetPort = targetPort;
            // AddRange applies to the list made by this(), so the BoundedList entry limits still
            // apply to the supplied rules.
            Rules.AddRange(rules);
        }

        /// <summary>
        /// Constructs an instance with the specified values
        /// </summary>
        public GetTelbezoClassificationResponseBase(
            TelbezoOnuPortLabelBase targetPort, params TelbezoOnuClassifRule[] rules): this()
        {
            TargetPort = targetPort;
            Rules.AddRange(rules);
        }

        /// <summary>
        /// Gets or sets the value of the TargetPort field
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // The check uses reference equality, so assigning the same object again raises no
                // PropertyChanged event. The same check also returns early when both the old and
                // new values are null, which happens before the null check below.
                if (value == TargetPort) return;
                if (value == null) throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Gets the value of the RulesCount field
        /// </summary>
        public byte RulesCount
        {
            get
            {
                // The count is written on the wire as one byte, so this cast keeps only the low 8
                // bits. With 256 rules RulesCount would be 0, while Pack would still write all 256
                // rules after it.
                return (byte)Rules.Count;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Rules field
        /// </summary>
        public BoundedList<TelbezoOnuClassifRule> Rules
        {
            get
            {
                return rules;
            }
            set
            {
                if (value == Rules) return;
                if (value == null) throw new ArgumentNullException();
                // Only a list with the same entry limits is accepted, so swapping the list cannot
                // loosen the bounds that the field descriptors and Unpack depend on.
                if (value.MinimumEntries != rules.MinimumEntries ||
                    value.MaximumEntries != rules.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        /// <summary>
        /// Returns true if the specified instance contains the
        /// same values as this instance
        /// </summary>
        public bool Equals(GetTelbezoClassificationResponseBase other)
        {
            if (other == null) return false;
            // Rules are compared entry by entry with EntriesEqual, and a list is never compared by
            // reference.
            return TargetPort.Equals(other.TargetPort) &&
                Rules.EntriesEqual(other.Rules);
        }

        /// <summary>
        /// Packs this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is port label, then the one-byte count, then each rule. Unpack and
            // GetByteLength must keep this same order.
            TargetPort.Pack(writer);

            writer.Write(RulesCount);
            for (var i = 0; i < Rules.Count; i++)
            {
                Rules[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses and builds the concrete label type, so the label may come
                // back as a different subclass than the default TelbezoOnuPortLabel21.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The field name is added to the front of the inner failure path, so an error
                // reports where in the nesting it failed.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            byte rulesCount = 0;
            try
            {
                rulesCount = reader.ReadByte();
            }
            catch (Exception ex)
            {
                // A short read here, such as EndOfStreamException, is reported only as a failure
                // of RulesCount, and the original exception is dropped.
                throw new MessageUnpackException("RulesCount");
            }
            try
            {
                // Old rules are cleared before reading, so a failed unpack leaves only the rules
                // read so far.
                Rules.Clear();
                // The loop runs exactly rulesCount times. A count of 0 leaves the list empty, and
                // each entry reads as many bytes as its own Unpack consumes.
                while (Rules.Count < rulesCount)
                {
                    var entry = new TelbezoOnuClassifRule();
                    entry.Unpack(reader);
                    Rules.Add(entry);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Rules", ex.FailurePath);
            }
        }

        /// <summary>
        /// Gets the number of bytes this instance's packed representation
        /// would occupy.
        /// </summary>
        /// <returns>The number of bytes this instance would occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += TargetPort.GetByteLength();
            // This 1 is the byte for RulesCount. For example, a port label of n bytes plus two
            // rules of 4 bytes each gives n + 1 + 8.
            result += 1;
            for (var i = 0; i < Rules.Count; i++)
            {
                result += Rules[i].GetByteLength();
            }

            return result;
        }
    }

    /// <remarks>
    /// <para>Packet for performing Add Telbezo Classification comands.</para>
    /// </remarks>
    public class AddTelbezoClassificationRequest : GetTelbezoClassificationResponseBase,
        IMessageRequest, ICloneable, IEquatable<AddTelbezoClassificationRequest>
    {

        /// <summary>
        /// Constructs an "empty" instance for which
        /// all values have a default value defined by the
        /// protocol.
        /// </summary>
        public AddTelbezoClassificationRequest()
            : base() { }

        /// <summary>
        /// Constructs an instance with the specified values
        /// </summary>
        public AddTelbezoClassificationRequest(
            TelbezoOnuPortLabelBase targetPort,
            IEnumerable<TelbezoOnuClassifRule> rules)
            : this()
        {
            TargetPort = targetPort;
            Rules.AddRange(rules);
        }

        /// <summary>
        /// Constructs an instance with the specified values
        /// </summary>
        public AddTelbezoClassificationRequest(
            TelbezoOnuPortLabelBase targetPort,
            params TelbezoOnuClassifRule[] rules)
            : this()
        {
            TargetPort = targetPort;
            Rules.AddRange(rules);
        }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                // The request and response both use message ID 285, and the descriptor registers
                // that same ID.
                return 285;
            }
        }

        /// <summary>
        /// Sends the message and waits for a response. Doesn't throw exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new response object is passed in, so olt.Send fills that object with the reply.
            return new SendResult(olt.Send(this, new AddTelbezoClassificationResponse()));
        }

        /// <summary>
        /// Sends the message and waits for a response. Throws if not successful.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message and waits for a response. Doesn't throw exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddTelbezoClassificationResponse(), timeout));
        }

        /// <summary>
        /// Sends the message and waits for a response. Throws if not successful.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message and waits for a response. Doesn't throw exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddTelbezoClassificationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message and waits for a response. Throws if not successful.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Returns true if the specified instance contains the
        /// same values as this instance
        /// </summary>
        public bool Equals(AddTelbezoClassificationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes this instance's packed representation
        /// would occupy.
        /// </summary>
        /// <returns>The number of bytes this instance would occupy when packed.</returns>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Container for the result of sending/receiving an instance of
        /// AddTelbezoClassificationRequest
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // TargetPort is the ID field, so a successful reply must echo the port that was
                // sent. Otherwise the constructor throws even on the TrySend path, which is meant
                // not to throw.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort,
                        Response.TargetPort));
                }
            }

            /// <summary>
            /// Gets the instance that was actually sent
            /// </summary>
            public new AddTelbezoClassificationRequest Request
            {
                get
                {
                    return (AddTelbezoClassificationRequest)base.Request;
                }
            }

            /// <summary>
            /// Gets the instance that was received
            /// </summary>
            public new AddTelbezoClassificationResponse Response
            {
                get
                {
                    return (AddTelbezoClassificationResponse)base.Response;
                }
            }
        }


        #region ICloneable

        /// <summary>
        /// Returns a deep copy of this instance
        /// </summary>
        public new AddTelbezoClassificationRequest Clone()
        {
            var result = new AddTelbezoClassificationRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            // Assigning to Rules passes the setter check because the cloned list keeps the same
            // entry limits.
            result.Rules = Rules.Clone();
            return result;
        }

        /// <summary>
        /// Returns a deep copy of this instance
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a GetTelbezoClassificationResponse from this instance
        /// </summary>
        public GetTelbezoClassificationResponse ToGetResponse()
        {
            // The Get response and the Delete request share the port and rules fields, so their
            // values are copied as clones and the two objects share no state.
            var result = new GetTelbezoClassificationResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            result.Rules = this.Rules.Clone();
            return result;
        }

        /// <summary>
        /// Creates a DeleteTelbezoClassificationRequest from this instance
        /// </summary>
        public DeleteTelbezoClassificationRequest ToDeleteRequest()
        {
            var result = new DeleteTelbezoClassificationRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            result.Rules = this.Rules.Clone();
            return result;
        }
    }

    /// <remarks><strong>CAUTION: THIS CLASS WILL BE OVERWRITTEN BY CODE GENERATION!</strong><br/>
    /// Allows an OLT to instruct the ONU to do packet clasification based on TELBEZO rules. The picking of rule types and operand length/value combination
    /// must be the same for all the rules added, otherwise a separated set of rules need to be created.</para>
    /// </remarks>
    public class GetTelbezoClassificationRequestBase : PackableNotifyBase,
        IEquatable<GetTelbezoClassificationRequestBase>
    {
        private TelbezoOnuPortLabelBase targetPort;
        /// <summary>
        /// Constructs an instance with default values
        /// </summary>
        public GetTelbezoClassificationRequestBase()
        {
            targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// Constructs an instance with the specified values
        /// </summary>
        public GetTelbezoClassificationRequestBase(
            TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        /// <summary>
        /// Gets or sets the value of the TargetPort field
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // The setter first returns early on the same reference, then rejects null, as the
                // TargetPort setter in GetTelbezoClassificationResponseBase does.
                if (value == TargetPort) return;
                if (value == null) throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Returns true if the specified instance contains the
        /// same values as this instance
        /// </summary>
        public bool Equals(GetTelbezoClassificationRequestBase other)
        {
            if (other == null) return false;
            return TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Packs this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // This response carries only the port label. Replies to Add are packed and
                // unpacked as the ID field alone.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

        /// <summary>
        /// Gets the number of bytes this instance's packed representation
        /// would occupy.
        /// </summary>
        /// <returns>The number of bytes this instance would occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += TargetPort.GetByteLength();

            return result;
        }
    }

    /// <remarks>
    /// <para>Packet for performing Add Telbezo Classification comands.</para>
    /// </remarks>
    public class AddTelbezoClassificationResponse : GetTelbezoClassificationRequestBase,
        IMessageResponse, ICloneable, IEquatable<AddTelbezoClassificationResponse>
    {

        /// <summary>
        /// Constructs an "empty" instance for which
        /// all values have a default value defined by the
        /// protocol.
        /// </summary>
        public AddTelbezoClassificationResponse()
            : base() { }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                // This ID must match the request's ID of 285 so that replies pair with requests.
                return 285;
            }
        }

        /// <summary>
        /// Returns true if the specified instance contains the
        /// same values as this instance
        /// </summary>
        public bool Equals(AddTelbezoClassificationResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes this instance's packed representation
        /// would occupy.
        /// </summary>
        /// <returns>The number of bytes this instance would occupy when packed.</returns>
        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable

        /// <summary>
        /// Returns a deep copy of this instance
        /// </summary>
        public new AddTelbezoClassificationResponse Clone()
        {
            var result = new AddTelbezoClassificationResponse();
            // The port label is cloned, so a change to the copy does not affect this response.
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }

        /// <summary>
        /// Returns a deep copy of this instance
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a GetTelbezoClassificationRequest from this instance
        /// </summary>
        public GetTelbezoClassificationRequest ToGetRequest()
        {
            var result = new GetTelbezoClassificationRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return result;
        }

        /// <summary>
        /// Creates a DeleteTelbezoClassificationResponse from this instance
        /// </summary>
        public DeleteTelbezoClassificationResponse ToDeleteResponse()
        {
            var result = new DeleteTelbezoClassificationResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return result;
        }
    }
}
