using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.AttributeExtension;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Set OAM Extension Set Precedence

    #region SetOamExtensionSetPrecedenceRequest

    /// <summary>
    /// Control extension set priorities on the OLT<br/>
    /// This class represents a request message with Message ID 539 (0x21B) in the host/agent message protocol.
    /// </summary>
    public sealed class SetOamExtensionSetPrecedenceRequest : PackableBase, IMessageRequest, IMessagePart, IEquatable<SetOamExtensionSetPrecedenceRequest>
    {
        #region Member Variables

        TaggedLabelBase target;
        BoundedList<OamExtensionSetPrecedenceRecord> precedenceRecords;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Construct a SetOamExtensionSetPrecedenceRequest with default values
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest()
        {
            // The default target is a TaggedLabelUnknown rather than null, so Pack, Equals and
            // Clone can dereference Target without a null check on a fresh instance.
            this.target = new TaggedLabelUnknown();
            // The list is created here so that its minimum and maximum entry bounds become the
            // reference values the PrecedenceRecords setter enforces on any replacement list.
            this.precedenceRecords = new BoundedList<OamExtensionSetPrecedenceRecord>();
        }

        /// <summary>
        /// Construct a SetOamExtensionSetPrecedenceRequest with the values provided
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest(TaggedLabelBase target,  IEnumerable<OamExtensionSetPrecedenceRecord> precedenceRecords) : this()
        {
            // Assigning through the property applies the null check, so passing a null target
            // throws ArgumentNullException instead of leaving the field null.
            Target = target;
            // The records are appended to the list built by this(), so the bounds of that list are
            // kept; passing a null sequence fails inside AddRange.
            PrecedenceRecords.AddRange(precedenceRecords);
        }

        #endregion // Constructors

        #region Field Properties

        /// <summary>
        /// Get/Set the Target field<br/>
        /// Target OLT<br/>
        /// Reference: 4.7.3.4.1
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        /// <summary>
        /// Get the PrecedenceRecordsCount field<br/>
        /// Number of elements in Precedence Records<br/>
        /// Reference: 4.7.3.4.1<br/>
        /// Read only field, calculated from number of items in corresponding Precedence Records
        /// </summary>
        public byte PrecedenceRecordsCount
        {
            // The count is sent on the wire as a single byte, so a list of 256 records is reported
            // as 0 and 300 as 44; the list bounds must keep the count at 255 or fewer for Pack and
            // Unpack to agree.
            get { return (byte)PrecedenceRecords.Count; }
        }

        /// <summary>
        /// Get/Set the PrecedenceRecords field<br/>
        /// Precedence records<br/>
        /// Reference: 4.7.3.4.1
        /// </summary>
        public BoundedList<OamExtensionSetPrecedenceRecord> PrecedenceRecords
        {
            get { return precedenceRecords; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must carry the same entry bounds as the current one, so
                // assigning a list cannot loosen or tighten the limits the message was built with.
                if (value.MinimumEntries != precedenceRecords.MinimumEntries || value.MaximumEntries != precedenceRecords.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                precedenceRecords = value;
            }
        }

        #endregion // Field Properties

        #region Message Part Interface

        /// <summary>
        /// Get the Message ID of this message type (0x21B)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x21B; }
        }

        #endregion // Message Part Interface

        #region Sending

        /// <summary>
        /// A wrapper around a OltCommunicationLib.SendMessageResponse that
        /// provides the ability to access the 
        /// message request and response 
        /// without having to cast to the proper message type each time.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A response that reports success but names another target is rejected here,
                // because the message ID alone does not tie a reply to the request that caused it.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// Gets the Request message and casts it to the proper message type.
            /// </summary>
            public SetOamExtensionSetPrecedenceRequest Request
            {
                get { return (SetOamExtensionSetPrecedenceRequest)base.Request; }
            }

            /// <summary>
            /// Gets the Response message and casts it to the proper message type.
            /// </summary>
            public SetOamExtensionSetPrecedenceResponse Response
            {
                get { return (SetOamExtensionSetPrecedenceResponse)base.Response; }
            }
        }

        /// <summary>
        /// Control extension set priorities on the OLT in a blocking manner using the default timeout value
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <returns>Returns a SetOamExtensionSetPrecedenceRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in so the transport can unpack the reply into it;
            // the SendResult constructor may throw IDFieldMismatchException before the result ever
            // reaches the caller.
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse()));
        }

        /// <summary>
        /// Control extension set priorities on the OLT in a blocking manner using the timeout provided
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <param name="timeout">A TimeSpan that specifies the timeout for the the request request</param>
        /// <returns>Returns a SetOamExtensionSetPrecedenceRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse(), timeout));
        }

        /// <summary>
        /// Control extension set priorities on the OLT in a blocking manner using the timeout (in milliseconds) provided
        /// </summary>
        /// <param name="olt">A reference to an OltCommunication object connected to the target OLT</param>
        /// <param name="timeoutMs">The timeout, in milliseconds, that specifies the timeout for the the request request</param>
        /// <returns>Returns a SetOamExtensionSetPrecedenceRequest.SendResult object containing information about the result for the request request, and the response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOamExtensionSetPrecedenceResponse(), timeoutMs));
        }

        #endregion // Sending

        #region IEquatable implementation

        /// <summary>
        /// Test whether this object is equal to another object of the same type
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if the objects are equal, false if they are not</returns>
        public bool Equals(SetOamExtensionSetPrecedenceRequest other)
        {
            if (other == null) return false;
            // Records are compared entry by entry through EntriesEqual, so two requests with the
            // same records in a different order are not equal; the order is the precedence.
            return Target.Equals(other.Target) && PrecedenceRecords.EntriesEqual(other.PrecedenceRecords);
        }

        #endregion // IEquatable implementation

        #region Packable Implementation

        /// <summary>
        /// Packs this instance of SetOamExtensionSetPrecedenceRequest into the provided BinaryWriter.<br/>
        /// Inteneded to be called by a call to Pack on a derived class type.
        /// </summary>
        /// <param name="writer">
        /// A BinaryWriter object onto which the internal packed information will be written.<br/><br/>
        /// This maybe be a reference to a BinaryWriter wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the target label, then one count byte, then each record in list
            // order; Unpack reads the same fields in the same order.
            Target.Pack(writer);
            // This byte comes from PrecedenceRecordsCount and so carries the same 255 limit; the
            // loop below still writes every record, which lets the count and the body disagree
            // past that limit.
            writer.Write((byte)PrecedenceRecordsCount);
            for(int i = 0; i < PrecedenceRecords.Count; i++)
                PrecedenceRecords[i].Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance of SetOamExtensionSetPrecedenceRequest from the provided BinaryReader.<br/>
        /// Inteneded to be called by a call to Unpack on a derived class type.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader object wrapping a buffer from which the message content should be read.<br/>
        /// This maybe be a reference to a BinaryReader wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // The target is replaced with whatever label type StaticUnpack reads, so an unpacked
            // request may hold a different TaggedLabelBase subtype than the one it started with.
            Target = TaggedLabelBase.StaticUnpack(reader);
            byte precedenceRecordsCount = reader.ReadByte();
            // Clearing first lets an instance be unpacked again without stacking records from an
            // earlier read.
            this.PrecedenceRecords.Clear();
            // Records are read until the list reaches the count byte, so a count of 0 reads none,
            // and a buffer shorter than the count ends in an end-of-stream exception from the
            // reader.
            while(this.PrecedenceRecords.Count < precedenceRecordsCount)
            {
                OamExtensionSetPrecedenceRecord temp = new OamExtensionSetPrecedenceRecord();
                temp.Unpack(reader);
                this.PrecedenceRecords.Add(temp);
            }
        }

        /// <summary>
        /// Get the byte length of this object
        /// </summary>
        /// <returns>
        /// The length of the byte representation of this object.
        /// </returns>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            // One byte for the record count, matching the single byte written by Pack; with a
            // 5-byte target and three 4-byte records the total would be 5 + 1 + 12 = 18.
            length += 1;
            for(int i = 0; i < PrecedenceRecords.Count; i++)
                length += PrecedenceRecords[i].GetByteLength();
            return length;
        }

        #endregion // Packable Implementation

        #region Clonable Implementation

        /// <summary>
        /// Create a deep copy of SetOamExtensionSetPrecedenceRequest
        /// </summary>
        /// <returns>A deep copy of the object for which it was called.</returns>
        public SetOamExtensionSetPrecedenceRequest Clone()
        {
            SetOamExtensionSetPrecedenceRequest toReturn = new SetOamExtensionSetPrecedenceRequest();
            // Target is cloned so the copy and the source do not share a mutable label; the cast
            // is needed because Clone returns a wider type.
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            // The cloned list is assigned through the setter, which accepts it only if its entry
            // bounds match those of the new instance's default list.
            toReturn.PrecedenceRecords = PrecedenceRecords.Clone();
            return toReturn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // Clonable Implementation

        #region Request/Response conversion

        /// <summary>
        /// Returns a new GetOamExtensionSetPrecedenceResponse object with the same field values as this object
        /// </summary>
        public GetOamExtensionSetPrecedenceResponse ToGetResponse()
        {
            GetOamExtensionSetPrecedenceResponse toReturn = new GetOamExtensionSetPrecedenceResponse();
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            // This assignment goes through the get response's own setter, so it relies on that
            // class building its list with the same entry bounds as this one.
            toReturn.PrecedenceRecords = PrecedenceRecords.Clone();
            return toReturn;
        }

        #endregion // Request/Response conversion
    }

    #endregion // SetOamExtensionSetPrecedenceRequest

    #region SetOamExtensionSetPrecedenceResponse

    /// <summary>
    /// Control extension set priorities on the OLT<br/>
    /// This class represents a response message with Message ID 539 (0x21B) in the host/agent message protocol.
    /// </summary>
    public sealed class SetOamExtensionSetPrecedenceResponse : PackableBase, IMessageResponse, IMessagePart, IEquatable<SetOamExtensionSetPrecedenceResponse>
    {
        #region Member Variables

        TaggedLabelBase target;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Construct a SetOamExtensionSetPrecedenceResponse with default values
        /// </summary>
        public SetOamExtensionSetPrecedenceResponse()
        {
            // Target is never null, even before Unpack, so Equals and Pack are valid on a new
            // instance.
            this.target = new TaggedLabelUnknown();
        }

        #endregion // Constructors

        #region Field Properties

        /// <summary>
        /// Get/Set the Target field<br/>
        /// Target OLT<br/>
        /// Reference: 4.7.3.4.1
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        #endregion // Field Properties

        #region Message Part Interface

        /// <summary>
        /// Get the Message ID of this message type (0x21B)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x21B; }
        }

        #endregion // Message Part Interface

        #region IEquatable implementation

        /// <summary>
        /// Test whether this object is equal to another object of the same type
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if the objects are equal, false if they are not</returns>
        public bool Equals(SetOamExtensionSetPrecedenceResponse other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion // IEquatable implementation

        #region Packable Implementation

        /// <summary>
        /// Packs this instance of SetOamExtensionSetPrecedenceResponse into the provided BinaryWriter.<br/>
        /// Inteneded to be called by a call to Pack on a derived class type.
        /// </summary>
        /// <param name="writer">
        /// A BinaryWriter object onto which the internal packed information will be written.<br/><br/>
        /// This maybe be a reference to a BinaryWriter wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance of SetOamExtensionSetPrecedenceResponse from the provided BinaryReader.<br/>
        /// Inteneded to be called by a call to Unpack on a derived class type.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader object wrapping a buffer from which the message content should be read.<br/>
        /// This maybe be a reference to a BinaryReader wrapping the message, or a sub-structure's packed representation.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            // The target is replaced by the label type read from the stream, not unpacked into the
            // existing object.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// Get the byte length of this object
        /// </summary>
        /// <returns>
        /// The length of the byte representation of this object.
        /// </returns>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            return length;
        }

        #endregion // Packable Implementation

        #region Clonable Implementation

        /// <summary>
        /// Create a deep copy of SetOamExtensionSetPrecedenceResponse
        /// </summary>
        /// <returns>A deep copy of the object for which it was called.</returns>
        public SetOamExtensionSetPrecedenceResponse Clone()
        {
            SetOamExtensionSetPrecedenceResponse toReturn = new SetOamExtensionSetPrecedenceResponse();
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            return toReturn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // Clonable Implementation

        #region Request/Response conversion

        /// <summary>
        /// Returns a new GetOamExtensionSetPrecedenceRequest object with the same field values as this object
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest ToGetRequest()
        {
            GetOamExtensionSetPrecedenceRequest toReturn = new GetOamExtensionSetPrecedenceRequest();
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            return toReturn;
        }

        #endregion // Request/Response conversion
    }

    #endregion // SetOamExtensionSetPrecedenceResponse

    #region SetOamExtensionSetPrecedenceDescriptor

    /// <summary>
    /// Class for containing messaging information about the SetOamExtensionSetPrecedence request/response pair.
    /// </summary>
    internal sealed class SetOamExtensionSetPrecedenceDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Implementation

        /// <summary>
        /// Gets a reference to the Type of SetOamExtensionSetPrecedenceRequest.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetOamExtensionSetPrecedenceRequest); }
        }

        /// <summary>
        /// Gets a reference to the Type of SetOamExtensionSetPrecedenceResponse.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(SetOamExtensionSetPrecedenceResponse); }
        }

        /// <summary>
        /// Gets the 16-bit value representing the Message ID of this request/response pair.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 539; }
        }

        /// <summary>
        /// Gets the short name of this request/response pair.
        /// </summary>
        public override string ShortName
        {
            get { return "SetOamExtensionSetPrecedence"; }
        }

        /// <summary>
        /// Gets the long name of this request/response pair.
        /// </summary>
        public override string LongName
        {
            get { return "Set OAM Extension Set Precedence"; }
        }

        /// <summary>
        /// Gets a description of this request/response pair.
        /// </summary>
        public override string Description
        {
            get { return "Control extension set priorities on the OLT"; }
        }

        /// <summary>
        /// Gets an ICategory object that represents the category/categories with which this request/response pair is associated.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        #region Message Converters

        /// <summary>
        /// Returns an enumeration of converters that can be used to create the paired
        /// response object that matches this request
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // 538 is the message ID of the paired get message that these converters produce.
                yield return new MessageConverter<SetOamExtensionSetPrecedenceRequest, GetOamExtensionSetPrecedenceResponse>("To Get OAM Extension Set Precedence Response", 538, ToGetResponse);
            }
        }

        /// <summary>
        /// Returns an enumeration of converters that can be used to create the paired
        /// request object that matches this response
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<SetOamExtensionSetPrecedenceResponse, GetOamExtensionSetPrecedenceRequest>("To Get OAM Extension Set Precedence Request", 538, ToGetRequest);
            }
        }

        private static GetOamExtensionSetPrecedenceResponse ToGetResponse(SetOamExtensionSetPrecedenceRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOamExtensionSetPrecedenceRequest ToGetRequest(SetOamExtensionSetPrecedenceResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion // Message Converters

        #region Fields

        /// <summary>
        /// Returns an enumeration of all fields in this message (merging the fields of the request and response objects based on
        /// matching field values).
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The count field is listed apart from the records so a field view can show it, though
            // its descriptor refuses writes.
            yield return new TargetIDFieldDescriptor();
            yield return new PrecedenceRecordsCountResponseFieldDescriptor();
            yield return new PrecedenceRecordsResponseFieldDescriptor();
        }

        /// <summary>
        /// Returns an enumeration of all fields which are ID fields (i.e. if the value is 
        /// different when comparing the request and response objects, an exception is thrown).
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target is the only ID field, so it is the only value that must match between a
            // request and its response.
            yield return new TargetIDFieldDescriptor();
        }

        /// <summary>
        /// Returns an enumeration of fields belonging only to the request object
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetIDFieldDescriptor();
            yield return new PrecedenceRecordsCountResponseFieldDescriptor();
            yield return new PrecedenceRecordsResponseFieldDescriptor();
        }

        /// <summary>
        /// Returns an enumeration of fields belonging only to the response object
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetIDFieldDescriptor();
        }

        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target OLT"; }
            }

            public override TaggedLabelBase GetValue(object parent)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");

                // One descriptor serves the set and get message pairs; each type is tried in turn
                // and the first match wins.
                if (parent != null && typeof(GetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType())) return ((GetOamExtensionSetPrecedenceRequest)parent).Target;
                if (parent != null && typeof(GetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType())) return ((GetOamExtensionSetPrecedenceResponse)parent).Target;
                if (parent != null && typeof(SetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType())) return ((SetOamExtensionSetPrecedenceRequest)parent).Target;
                if (parent != null && typeof(SetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType())) return ((SetOamExtensionSetPrecedenceResponse)parent).Target;

                // Reached only when the object belongs to none of the four message types this
                // field appears on.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
    
                if(parent != null && typeof(GetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOamExtensionSetPrecedenceRequest)parent).Target = value;
                else if(parent != null && typeof(GetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOamExtensionSetPrecedenceResponse)parent).Target = value;
                else if(parent != null && typeof(SetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOamExtensionSetPrecedenceRequest)parent).Target = value;
                else if(parent != null && typeof(SetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType()))
                    ((SetOamExtensionSetPrecedenceResponse)parent).Target = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class PrecedenceRecordsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "PrecedenceRecordsCount"; }
            }

            public override string LongName
            {
                get { return "Precedence Records Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Precedence Records"; }
            }

            /// <summary>
            /// The count is derived from the list length, so it cannot be written directly;
            /// changing the list changes it.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");

                // Only the types that hold a record list expose a count; both responses without
                // records fall to the exception below.
                if (parent != null && typeof(GetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType())) return ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecordsCount;
                if (parent != null && typeof(SetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType())) return ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecordsCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class PrecedenceRecordsResponseFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetPrecedenceRecord>>
        {
            public override string ShortName
            {
                get { return "PrecedenceRecords"; }
            }

            public override string LongName
            {
                get { return "Precedence Records"; }
            }

            public override string Description
            {
                get { return "Precedence records"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // PrecedenceRecordsCount is given as the list's count field; the other list
                // settings are left null.
                return new ListFieldInfo<OamExtensionSetPrecedenceRecord>(null, null, new PrecedenceRecordsCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<OamExtensionSetPrecedenceRecord> GetValue(object parent)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType())) return ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecords;
                if (parent != null && typeof(SetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType())) return ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecords;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value goes through the message's PrecedenceRecords setter, so a null list or one
            /// with different entry bounds throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OamExtensionSetPrecedenceRecord> value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
    
                if(parent != null && typeof(GetOamExtensionSetPrecedenceResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecords = value;
                else if(parent != null && typeof(SetOamExtensionSetPrecedenceRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecords = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // Fields
        #endregion // MessageDescriptor Implementation
    }
    #endregion // SetOamExtensionSetPrecedenceDescriptor

    #endregion // Set OAM Extension Set Precedence

}
