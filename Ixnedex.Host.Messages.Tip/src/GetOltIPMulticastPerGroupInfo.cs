/*
 * Defines the Get request and response for per-group IGMP info and the descriptor that registers
 * them as message 339. The request carries only a 16-bit DomainId. The response carries DomainId,
 * a 16-bit entry count and the entries, packed and unpacked in that order. SendResult checks that
 * a successful reply echoes the request's DomainId. The descriptor supplies converters from a Get
 * request to Add (340) or Delete (341) responses, and from a Get response to Add or Delete
 * requests. It also supplies field descriptors that read and write each field by testing the
 * runtime type of the message object they are given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of message 339. It carries only the domain ID to look up.
    /// </summary>
    public sealed class GetOltIPMulticastPerGroupInfoRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastPerGroupInfoRequest>
    {
        #region Constructors

        public GetOltIPMulticastPerGroupInfoRequest()
        {
            domainId = 0;
        }

        public GetOltIPMulticastPerGroupInfoRequest( ushort domainId )
        : this()
        {
            DomainId = domainId;
        }

        #endregion

        #region Properties

        public ushort DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        /// <summary>
        /// This number matches the response class and the descriptor below, and all three must keep
        /// the same value.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 339; }
        }

        #endregion

        #region Methods

        public SendResult Send( OltCommunication olt )
        {
            // Each overload pairs the request with a fresh, empty Get response for the link to
            // fill. They differ only in how the timeout is given.
            return new SendResult( olt.Send( this, new GetOltIPMulticastPerGroupInfoResponse() ) );
        }
        
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new GetOltIPMulticastPerGroupInfoResponse(), timeout ) );
        }

        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            return new SendResult( olt.Send( this, new GetOltIPMulticastPerGroupInfoResponse(), timeoutMs ) );
        }

        #endregion

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result )
            : base( result )
            {
                // An unsuccessful send skips the ID check and is kept as it came back.
                if ( IsSuccess )
                {
                    // A reply whose DomainId differs from the request's makes this constructor
                    // throw IDFieldMismatchException, so no SendResult reaches the caller.
                    if ( !Request.DomainId.Equals( Response.DomainId ) )
                    {
                        throw new IDFieldMismatchException( string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId ) );
                    }
                }
            }
            
            /// <summary>
            /// Hides the base property with a typed view. The cast holds for results built by the
            /// three Send overloads, which pass this request type.
            /// </summary>
            public new GetOltIPMulticastPerGroupInfoRequest Request
            {
                get { return (GetOltIPMulticastPerGroupInfoRequest)base.Request; }
            }

            public new GetOltIPMulticastPerGroupInfoResponse Response
            {
                get { return (GetOltIPMulticastPerGroupInfoResponse)base.Response; }
            }
        }

        #region IEquatable<GetOltIPMulticastPerGroupInfoRequest> Members

        public bool Equals( GetOltIPMulticastPerGroupInfoRequest other )
        {
            if ( other == null )
            {
                return false;
            }

            // Only DomainId is compared, since it is the request's sole field. A null argument
            // returns false.
            return DomainId.Equals( other.DomainId );
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter.Write(ushort) emits two little-endian bytes, matching the 2 counted in
            // GetByteLength.
            writer.Write(DomainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
        }

        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var result = 0;
            // The size is fixed at 2 bytes, the single ushort DomainId, whatever its value.
            result += 2;
            return result;
        }

        #endregion

        #region Cloning

        public GetOltIPMulticastPerGroupInfoRequest Clone()
        {
            var result = new GetOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            return result;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Conversion to AddOltIPMulticastPerGroupInfoResponse

        /// <summary>
        /// Only DomainId is copied into the new Add response. No other state comes across from this
        /// request.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoResponse ToAddResponse()
        {
            var result = new AddOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            return result;
        }

        #endregion

        #region Conversion to DeleteOltIPMulticastPerGroupInfoResponse

        /// <summary>
        /// As with the Add conversion, only DomainId is copied into the new Delete response.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse()
        {
            var result = new DeleteOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            return result;
        }

        #endregion

        private ushort domainId;
    }

    /// <summary>
    /// Response side of message 339. It returns the domain ID with its per-group entry list, which
    /// the conversions below can turn into Add or Delete requests.
    /// </summary>
    public sealed class GetOltIPMulticastPerGroupInfoResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastPerGroupInfoResponse>
    {
        #region Constructors

        public GetOltIPMulticastPerGroupInfoResponse()
        {
            domainId = 0;
            entries = new BoundedList<OltIgmpPerGroupEntry>();
        }

        #endregion

        #region Properties

        public ushort DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        /// <summary>
        /// Narrowed to ushort because the wire count field is 16 bits. Pack writes this value ahead
        /// of the entries.
        /// </summary>
        public ushort EntriesCount
        {
            get { return (ushort)Entries.Count; }
        }

        public BoundedList<OltIgmpPerGroupEntry> Entries
        {
            get { return entries; }
            set
            {
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                // A replacement must have the same MinimumEntries and MaximumEntries as the list
                // built in the constructor. A null or differently bounded list throws, and the
                // current list stays in place.
                if ( value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }

                entries = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 339; }
        }
        #endregion

        #region IEquatable<GetOltIPMulticastPerGroupInfoResponse> Members

        public bool Equals( GetOltIPMulticastPerGroupInfoResponse other )
        {
            if ( other == null )
            {
                return false;
            }

            // Responses are equal when DomainId matches and EntriesEqual holds for both lists. A
            // null argument returns false.
            return DomainId.Equals( other.DomainId ) && Entries.EntriesEqual( other.Entries );
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            // The count goes ahead of the entries so that Unpack can tell how many to read.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
            var entriesCount = reader.ReadUInt16();
            // Clearing first makes Unpack replace any entries already held instead of adding to
            // them.
            Entries.Clear();
            // The loop runs until the list holds as many entries as the count read. Each entry
            // reads its own bytes from the stream, so entries come out in wire order. A count of
            // zero reads nothing further.
            while (Entries.Count < entriesCount)
            {
                var addItem = new OltIgmpPerGroupEntry();
                addItem.Unpack(reader);
                Entries.Add(addItem);
            }
        }
        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var result = 0;
            // The two 2-byte fields come first. With four entries each reporting 8 bytes, the
            // total is 2 + 2 + 32 = 36.
            result += 2;
            result += 2;
            for (int i = 0; i < Entries.Count; i++)
            {
                result += Entries[i].GetByteLength();
            }
            return result;
        }

        #endregion

        #region Cloning

        public GetOltIPMulticastPerGroupInfoResponse Clone()
        {
            var result = new GetOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            // The cloned list is assigned through the Entries setter, so its null and bounds
            // checks apply to it.
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversion to AddOltIPMulticastPerGroupInfoRequest

        /// <summary>
        /// Builds an Add request with the same DomainId and Entries.Clone(), so the returned
        /// entries can be submitted as an add.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest ToAddRequest()
        {
            var result = new AddOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        #region Conversion to DeleteOltIPMulticastPerGroupInfoRequest

        /// <summary>
        /// Builds a Delete request from the same DomainId and Entries.Clone(), in the same way as
        /// the Add conversion.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest()
        {
            var result = new DeleteOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            result.Entries = Entries.Clone();
            return result;
        }

        #endregion

        private ushort domainId;
        private BoundedList<OltIgmpPerGroupEntry> entries;
    }

    /// <summary>
    /// Registers message 339 with its request and response types, names, category, converters and
    /// field lists, for the message framework to look up.
    /// </summary>
    internal sealed class GetOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor
    {
        #region Implementation of MessageDescriptor

        public override Type RequestType
        {
            get{ return typeof( GetOltIPMulticastPerGroupInfoRequest ); }
        }
        
        public override Type ResponseType
        {
            get{ return typeof( GetOltIPMulticastPerGroupInfoResponse ); }
        }
        
        /// <summary>
        /// This number must equal the MessageID given by the request and response classes above.
        /// </summary>
        public override ushort MessageID
        {
            get{ return 339; }
        }

        public override string ShortName
        {
            get{ return "GetOltIPMulticastPerGroupInfo"; }
        }
        
        public override string LongName
        {
            get{ return "Get OLT IP Multicast Per Group Info"; }
        }

        public override string Description
        {
            get{ return "Manage OLT IGMP info per-group"; }
        }

        public override ICategory Category
        {
            get{return Categories.Igmp;}
        } 
        
        /// <summary>
        /// Each converter names its target message ID (340 for Add, 341 for Delete) and a static
        /// method below that does the copy. Only DomainId carries over from a Get request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastPerGroupInfoRequest, AddOltIPMulticastPerGroupInfoResponse>( "To Add OLT IP Multicast Per Group Info Response", 340, ToAddResponse ),
                    new MessageConverter<GetOltIPMulticastPerGroupInfoRequest, DeleteOltIPMulticastPerGroupInfoResponse>( "To Delete OLT IP Multicast Per Group Info Response", 341, ToDeleteResponse )
                };
            }
        }

        /// <summary>
        /// Response converters produce Add or Delete requests, carrying the entries as well as
        /// DomainId.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastPerGroupInfoResponse, AddOltIPMulticastPerGroupInfoRequest>( "To Add OLT IP Multicast Per Group Info Request", 340, ToAddRequest ),
                    new MessageConverter<GetOltIPMulticastPerGroupInfoResponse, DeleteOltIPMulticastPerGroupInfoRequest>( "To Delete OLT IP Multicast Per Group Info Request", 341, ToDeleteRequest )
                };
            }
        }

        #region Converters

        /// <summary>
        /// These wrappers give MessageConverter plain static methods. Each one forwards to the
        /// instance conversion on the source message.
        /// </summary>
        private static AddOltIPMulticastPerGroupInfoResponse ToAddResponse( GetOltIPMulticastPerGroupInfoRequest source )
        {
            return source.ToAddResponse();
        }
        
        private static DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse( GetOltIPMulticastPerGroupInfoRequest source )
        {
            return source.ToDeleteResponse();
        }
        
        private static AddOltIPMulticastPerGroupInfoRequest ToAddRequest( GetOltIPMulticastPerGroupInfoResponse source )
        {
            return source.ToAddRequest();
        }
        
        private static DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest( GetOltIPMulticastPerGroupInfoResponse source )
        {
            return source.ToDeleteRequest();
        }

        #endregion

        /// <summary>
        /// Lists every field in the order the response packs them: DomainId, then the count, then
        /// the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(), 
                new EntriesCountResponseFieldDescriptor(), 
                new EntriesResponseFieldDescriptor(), 
            };
        }
        
        /// <summary>
        /// DomainId is the only ID field, and it is the same value SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(), 
            };
        }
        
        /// <summary>
        /// The request packs DomainId alone, so that is its only field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(), 
            };
        }
        
        /// <summary>
        /// Mirrors the response's Pack layout: DomainId, EntriesCount, Entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(), 
                new EntriesCountResponseFieldDescriptor(), 
                new EntriesResponseFieldDescriptor(), 
            };
        }

        #endregion

        #region
        /// <summary>
        /// Reads and writes DomainId on any of the six Get, Add and Delete request and response
        /// types, so one descriptor serves the whole message family.
        /// </summary>
        private class DomainIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Implementation of FieldDescriptor

            public override string ShortName
            {
                get { return "DomainId"; }
            }
            public override string LongName
            {
                get { return "Domain ID"; }
            }
            public override string Description
            {
                get { return "User-specified domain ID"; }
            }
            public override ushort GetValue(object parent)
            {
                // A null parent is rejected before any type test, with ArgumentNullException
                // naming the parameter.
                if ( parent == null )
                {
                    throw new ArgumentNullException( "parent" );
                }

                // Types are tested in turn, and the first match returns. For the sealed classes in
                // this document, the IsAssignableFrom test amounts to an exact type match.
                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                }

                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).DomainId;
                }

                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                }

                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((AddOltIPMulticastPerGroupInfoResponse)parent).DomainId;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).DomainId;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((DeleteOltIPMulticastPerGroupInfoResponse)parent).DomainId;
                }

                // An object of any type outside the six listed falls through to ArgumentException.
                throw new ArgumentException( "parent was not of correct type for this field" );    
            }
            public override void SetValue(object parent, ushort value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException( "parent" );
                }

                // Uses the same order of type tests as GetValue. Each branch returns right after
                // assigning, so the final throw is reached only for other types.
                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                    return;
                }

                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                    return;
                }

                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                    return;
                }

                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    ((AddOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                    return;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                    return;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    ((DeleteOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                    return;
                }

                // Nothing is assigned when the type is unrecognised, and the exception leaves the
                // parent unchanged.
                throw new ArgumentException( "parent was not of correct type for this field" );    
            }
            #endregion
        }
        /// <summary>
        /// Exposes the entry count read-only on the three types that carry an entry list. The Get
        /// request has none, so it is not tested.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Implementation of FieldDescriptor

            public override string ShortName
            {
                get { return "EntriesCount"; }
            }
            public override string LongName
            {
                get { return "Entries Count"; }
            }
            public override string Description
            {
                get { return "Number of elements in Entries"; }
            }


            /// <summary>
            /// The count is derived from the Entries list, so tools must not set it directly.
            /// Changing the list changes the count.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override ushort GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException( "parent" );
                }

                // Each of the three list-carrying types returns its own EntriesCount, which is its
                // list count narrowed to ushort.
                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).EntriesCount;
                }


                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).EntriesCount;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).EntriesCount;
                }

                // A Get request, or any other type, reaches this ArgumentException.
                throw new ArgumentException( "parent was not of correct type for this field" );    
            }

            #endregion
        }
        /// <summary>
        /// Gives access to the per-group entry list on the Get response, Add request and Delete
        /// request.
        /// </summary>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupEntry>>
        {
            #region Implementation of FieldDescriptor

            public override string ShortName
            {
                get { return "Entries"; }
            }
            public override string LongName
            {
                get { return "Entries"; }
            }
            public override string Description
            {
                get { return "Per-group entries"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Gives the tool EntriesCount as the list's count field, with the other list
                // options left null.
                return new ListFieldInfo<OltIgmpPerGroupEntry>(null, null, new EntriesCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<OltIgmpPerGroupEntry> GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException( "parent" );
                }

                // The type tests run in the same order as in the count descriptor, so both
                // descriptors accept the same three types.
                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetOltIPMulticastPerGroupInfoResponse)parent).Entries;
                }


                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((AddOltIPMulticastPerGroupInfoRequest)parent).Entries;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    return ((DeleteOltIPMulticastPerGroupInfoRequest)parent).Entries;
                }

                // Types without an entry list, including the Get request, end here with
                // ArgumentException.
                throw new ArgumentException( "parent was not of correct type for this field" );    
            }

            /// <summary>
            /// Assignment goes through each class's Entries setter, so a null list, or one whose
            /// bounds differ from the current list, throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltIgmpPerGroupEntry> value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException( "parent" );
                }

                if ( parent != null && typeof( GetOltIPMulticastPerGroupInfoResponse ).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).Entries = value;
                    return;
                }


                if ( parent != null && typeof( AddOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                    return;
                }

                if ( parent != null && typeof( DeleteOltIPMulticastPerGroupInfoRequest ).IsAssignableFrom(parent.GetType()) )
                {
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                    return;
                }

                // Any other parent type raises ArgumentException, and no list is assigned.
                throw new ArgumentException( "parent was not of correct type for this field" );    
            }
            #endregion
        }
        #endregion

    }
}
