/*
 * Builds and parses the Get request/response pair for message 538, and describes both to the
 * message framework. The request carries only a target label. The response carries the target, a
 * one-byte record count and that many precedence records. Send hands the request and an empty
 * response of the matching type to OltCommunication. SendResult rejects a successful reply whose
 * target differs from the request's. The descriptor publishes converters to the Set message (539)
 * and field descriptors that read and write fields on the Get and Set types by checking the
 * runtime type of the parent object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOamExtensionSetPrecedenceRequest : PackableBase, IMessageRequest, IEquatable<GetOamExtensionSetPrecedenceRequest>
    {
        #region Request
        /// <summary>
        /// Never null: the constructor fills it with a TaggedLabelUnknown and the setter rejects
        /// null. Pack, Equals, GetByteLength and Clone can therefore dereference it without checks.
        /// </summary>
        private TaggedLabelBase target;

                
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOamExtensionSetPrecedenceRequest"/> class.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest()
            : base()
        {
            // Placeholder label, so Target is usable before Unpack or the setter replaces it.
            this.target = new TaggedLabelUnknown();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOamExtensionSetPrecedenceRequest"/> class.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequest(TaggedLabelBase target)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            Target = target;
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// The same ID 538 is returned by the response and by the descriptor, so the three must be
        /// changed together.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 538; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // Passes this request and a new response object. SendResult later casts base.Request
            // and base.Response back to exactly these two types.
            return new SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the overload above, with the timeout given as a TimeSpan.
            return new SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Same again, with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new GetOamExtensionSetPrecedenceResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only when IsSuccess is true, so a failed send returns normally. On a
                // target mismatch the constructor throws, and the caller gets an
                // IDFieldMismatchException instead of a SendResult.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}",
                                                    Request.Target, Response.Target));
                }
            }

            public new GetOamExtensionSetPrecedenceRequest Request
            {
                // The cast holds because every Send overload passes this request as the request
                // object.
                get { return (GetOamExtensionSetPrecedenceRequest)base.Request; }
            }

            public new GetOamExtensionSetPrecedenceResponse Response
            {
                get { return (GetOamExtensionSetPrecedenceResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<GetOamExtensionSetPrecedenceRequest> Members

        /// <summary>
        /// Only Target takes part in equality, because it is the request's only field. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetOamExtensionSetPrecedenceRequest other)
        { if (other == null) return false;
          return Target.Equals(other.Target);
        }

        #endregion

       

        /// <summary>
        /// The request body on the wire is just the target label's own packed form.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Assigns through the setter, so the label read by StaticUnpack replaces the current
            // one and a null result would throw.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// Must stay in step with Pack: the length is exactly the target label's length.
        /// </summary>
        public  Int32 GetByteLength()
        {
            Int32 ret = 0;
            
            ret += Target.GetByteLength();

            return ret;
        }

        public new GetOamExtensionSetPrecedenceRequest Clone()
        {
            GetOamExtensionSetPrecedenceRequest result = new GetOamExtensionSetPrecedenceRequest();

            // Clones the label rather than sharing the reference, so editing the copy's target
            // leaves this request untouched.
            result.Target = (TaggedLabelBase)Target.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Produces the Set response that carries this request's target. The descriptor's request
        /// converter calls it.
        /// </summary>
        public SetOamExtensionSetPrecedenceResponse ToSetResponse()
        {
            SetOamExtensionSetPrecedenceResponse result = new SetOamExtensionSetPrecedenceResponse();

            result.Target = (TaggedLabelBase)Target.Clone();
            
            return result;
        }
    }


    public sealed class GetOamExtensionSetPrecedenceResponse : PackableBase, IMessageResponse, IEquatable<GetOamExtensionSetPrecedenceResponse>
    {
        #region Response
        /// <summary>
        /// Same non-null rule as the request: a placeholder from the constructor plus a null check
        /// in the setter.
        /// </summary>
        private TaggedLabelBase target;
        /// <summary>
        /// Its MinimumEntries and MaximumEntries are fixed by the list created in the constructor.
        /// The PrecedenceRecords setter only accepts lists with those same bounds.
        /// </summary>
        private BoundedList<OamExtensionSetPrecedenceRecord> precedenceRecords;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOamExtensionSetPrecedenceResponse"/> class.
        /// </summary>
        public GetOamExtensionSetPrecedenceResponse()
            : base()
        {
                this.target = new TaggedLabelUnknown();
            // This default list sets the bounds that every later assignment is compared against.
            this.precedenceRecords = new BoundedList<OamExtensionSetPrecedenceRecord>();
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// Derived from the list rather than stored, and narrowed to Byte because Pack writes the
        /// count as a single byte.
        /// </summary>
        public Byte PrecedenceRecordsCount
        {
            get { return (Byte)PrecedenceRecords.Count; }
        }

        public BoundedList<OamExtensionSetPrecedenceRecord> PrecedenceRecords
        {
            get { return precedenceRecords; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // For example, if the current list has bounds 0..8, assigning a list with bounds
                // 0..16 throws ArgumentException even when it holds fewer entries.
                if (value.MinimumEntries != precedenceRecords.MinimumEntries ||
                    value.MaximumEntries != precedenceRecords.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                precedenceRecords = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 538; }
        }
        #endregion

        #region IEquatable<GetOamExtensionSetPrecedenceResponse> Members

        public bool Equals(GetOamExtensionSetPrecedenceResponse other)
        {
            if (other == null) return false;

            return Target.Equals(other.Target) &&
                   PrecedenceRecords.EntriesEqual(other.PrecedenceRecords);
        }

        #endregion

        

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

            // The count must precede the records, because Unpack reads it first to know how many
            // records follow.
            writer.Write(PrecedenceRecordsCount);
            for (Int32 i = 0; i < PrecedenceRecords.Count; i++)
            {
                PrecedenceRecords[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);

            // A one-byte count, so at most 255 records are read. A count of 0 leaves the list
            // empty.
            Byte precedenceRecordsCount = reader.ReadByte();
            // Cleared first, because the loop compares the list's Count with the wire count and
            // leftover entries would otherwise cut the read short.
            PrecedenceRecords.Clear();
            while (PrecedenceRecords.Count < precedenceRecordsCount)
            {
                // Each record is a fresh object filled straight from the stream, in wire order.
                OamExtensionSetPrecedenceRecord temp = new OamExtensionSetPrecedenceRecord();
                temp.Unpack(reader);
                PrecedenceRecords.Add(temp);
            }
        }

        /// <summary>
        /// Mirrors Pack. For example, a 6-byte target and two 4-byte records give 6 + 1 (count
        /// byte) + 8 = 15.
        /// </summary>
        public  Int32 GetByteLength()
        {
            Int32 ret = 0;
            
            ret += Target.GetByteLength();
            // The single count byte written by Pack.
            ret += 1;
            for (Int32 i = 0; i < PrecedenceRecords.Count; i++)
            {
                ret += PrecedenceRecords[i].GetByteLength();
            }

            return ret;
        }

        public new GetOamExtensionSetPrecedenceResponse Clone()
        {
            GetOamExtensionSetPrecedenceResponse result = new GetOamExtensionSetPrecedenceResponse();

                result.Target = (TaggedLabelBase)Target.Clone();
            // Assigned through the setter, which accepts the clone only if it keeps the same
            // minimum and maximum entries as this instance's list.
            result.PrecedenceRecords = PrecedenceRecords.Clone();
            
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies both the target and the records into a Set request, so a value read with Get can
        /// be sent back with Set. The descriptor's response converter calls it.
        /// </summary>
        public SetOamExtensionSetPrecedenceRequest ToSetRequest()
        {
            SetOamExtensionSetPrecedenceRequest result = new SetOamExtensionSetPrecedenceRequest();

            result.Target = (TaggedLabelBase)Target.Clone();
            result.PrecedenceRecords = PrecedenceRecords.Clone();
            
            return result;
        }
    }

    /// <summary>
    /// Registers message 538 with the framework: its types, names, category, converters and field
    /// metadata.
    /// </summary>
    internal sealed class GetOamExtensionSetPrecedenceDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOamExtensionSetPrecedenceRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOamExtensionSetPrecedenceResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 538; }
        }

        public override String ShortName
        {
            get { return "GetOamExtensionSetPrecedence"; }
        }

        public override String LongName
        {
            get { return "Get OAM Extension Set Precedence"; }
        }

        public override String Description
        {
            get { return "Control extension set priorities on the OLT";}
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a Get request to a Set response (ID 539) through
                // GetOamExtensionSetPrecedenceRequest.ToSetResponse.
                return new IMessageConverter[]
                       {
                           new MessageConverter
                               <GetOamExtensionSetPrecedenceRequest, SetOamExtensionSetPrecedenceResponse>(
                               "To Set OAM Extension Set Precedence Response", 539, ToSetResponse)
                       };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a Get response to a Set request (ID 539) through
                // GetOamExtensionSetPrecedenceResponse.ToSetRequest.
                return new IMessageConverter[]
                       {
                           new MessageConverter
                               <GetOamExtensionSetPrecedenceResponse, SetOamExtensionSetPrecedenceRequest>(
                               "To Set OAM Extension Set Precedence Request", 539, ToSetRequest)
                       };
            }
        }

        private static SetOamExtensionSetPrecedenceResponse ToSetResponse(GetOamExtensionSetPrecedenceRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOamExtensionSetPrecedenceRequest ToSetRequest(GetOamExtensionSetPrecedenceResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the same fields as GetResponseFields, because the response carries everything the
        /// request does plus the records.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new TargetIDFieldDescriptor(),
                           new PrecedenceRecordsCountResponseFieldDescriptor(),
                           new PrecedenceRecordsResponseFieldDescriptor()
                       };
        }

        /// <summary>
        /// Target is the identifying field, the same one SendResult compares between request and
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new TargetIDFieldDescriptor()
                       };
        }

        /// <summary>
        /// The request has no field other than Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new TargetIDFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new TargetIDFieldDescriptor(),
                           new PrecedenceRecordsCountResponseFieldDescriptor(),
                           new PrecedenceRecordsResponseFieldDescriptor()
                       };
        }

        /// <summary>
        /// A single descriptor serves all four Get/Set types of this message pair, each of which
        /// exposes a Target property.
        /// </summary>
        private sealed class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override String ShortName
            {
                get { return "Target"; }
            }

            public override String LongName
            {
                get { return "Target"; }
            }

            public override String Description
            {
                get { return "Target OLT"; }
            }

            #region IFieldDescriptor Implementation

            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Tries each type in turn; a parent of any other type falls through to the
                // ArgumentException.
                if (parent is GetOamExtensionSetPrecedenceRequest)
                    return ((GetOamExtensionSetPrecedenceRequest)parent).Target;
                if (parent is GetOamExtensionSetPrecedenceResponse)
                    return ((GetOamExtensionSetPrecedenceResponse)parent).Target;
                if (parent is SetOamExtensionSetPrecedenceRequest)
                    return ((SetOamExtensionSetPrecedenceRequest)parent).Target;
                if (parent is SetOamExtensionSetPrecedenceResponse)
                    return ((SetOamExtensionSetPrecedenceResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Each branch assigns through the type's Target property, so that property's own
                // checks still apply, such as the null check on the Get types.
                if (parent is GetOamExtensionSetPrecedenceRequest)
                {
                    ((GetOamExtensionSetPrecedenceRequest)parent).Target = value;
                    return;
                }
                if (parent is GetOamExtensionSetPrecedenceResponse)
                {
                    ((GetOamExtensionSetPrecedenceResponse)parent).Target = value;
                    return;
                }
                if (parent is SetOamExtensionSetPrecedenceRequest)
                {
                    ((SetOamExtensionSetPrecedenceRequest)parent).Target = value;
                    return;
                }
                if (parent is SetOamExtensionSetPrecedenceResponse)
                {
                    ((SetOamExtensionSetPrecedenceResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Read-only (CanSetValue is false), because the count is always derived from the record
        /// list. Only the Get response and the Set request carry it.
        /// </summary>
        private sealed class PrecedenceRecordsCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            #region IFieldDescriptor Implementation

            public override String ShortName
            {
                get { return "PrecedenceRecordsCount"; }
            }

            public override String LongName
            {
                get { return "Precedence Records Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Precedence Records"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOamExtensionSetPrecedenceResponse)
                    return ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecordsCount;
                if (parent is SetOamExtensionSetPrecedenceRequest)
                    return ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecordsCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        private sealed class PrecedenceRecordsResponseFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetPrecedenceRecord>>
        {
            #region IFieldDescriptor Implementation

            public override String ShortName
            {
                get { return "PrecedenceRecords"; }
            }

            public override String LongName
            {
                get { return "Precedence Records"; }
            }

            public override String Description
            {
                get { return "Precedence records"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Uses a new instance of this same descriptor as the list's field descriptor; the
                // other three arguments are passed as null.
                return new ListFieldInfo<OamExtensionSetPrecedenceRecord>(null, null, new PrecedenceRecordsResponseFieldDescriptor(), null);
            }

            public override BoundedList<OamExtensionSetPrecedenceRecord> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Returns the live list rather than a copy, so changes made through it change the
                // message.
                if (parent is GetOamExtensionSetPrecedenceResponse)
                    return ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecords;
                if (parent is SetOamExtensionSetPrecedenceRequest)
                    return ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecords;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<OamExtensionSetPrecedenceRecord> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Assigns through PrecedenceRecords, so the value must be non-null and have the
                // same entry bounds as the existing list, or the setter throws.
                if (parent is GetOamExtensionSetPrecedenceResponse)
                {
                    ((GetOamExtensionSetPrecedenceResponse)parent).PrecedenceRecords = value;
                    return;
                }
                if (parent is SetOamExtensionSetPrecedenceRequest)
                {
                    ((SetOamExtensionSetPrecedenceRequest)parent).PrecedenceRecords = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }


    }
}
