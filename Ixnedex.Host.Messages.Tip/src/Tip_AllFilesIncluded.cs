/*
 * Describes, stores and sends the path-label messages for an OLT connection: a get/set pair (IDs
 * 0x0177 and 0x0178) and a get-all request without fields (0x0179). The two descriptor classes
 * give the framework names, field lists and converters that turn one side of the get exchange into
 * the matching side of the set exchange and back. Their nested field descriptors read or write a
 * named field on whatever message object is passed in, choosing the property by the object's
 * runtime type. SetPathRequest and SetPathResponse hold the set exchange's data and write and read
 * it with BinaryWriter and BinaryReader in a fixed order. Their Send methods pass them to an
 * OltCommunication and wrap the result, and a successful reply with a different Id raises an
 * exception.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.Messages.Tip.Cascade;
using Ixnedex.Host.Messages.Tip.Forensics;
using Ixnedex.Host.Messages.Tip.Gpon;
using Ixnedex.Host.Messages.Tip.Interface;
using Ixnedex.Host.Messages.Tip.Misc;
using Ixnedex.Host.Messages.Tip.Multicast_Gpon;
using Ixnedex.Host.Messages.Tip.Run;
using Ixnedex.Host.Messages.Tip.Versions;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Ixnedex.Host.Messages.Tip.Persist;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for the get-path message, ID 0x0177. It holds no state, and each converter and
    /// field-list member builds a new array on every call.
    /// </summary>
    internal sealed class GetPathDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override Type RequestType => typeof(GetPathRequest);

        public override Type ResponseType => typeof(GetPathResponse);

        /// <summary>
        /// Matches the ID that the get-path message parts report. The converters below point at the
        /// set-path ID 0x0178 as their target.
        /// </summary>
        public override ushort MessageID => 0x0177;

        public override string ShortName => "GetPath";

        public override string LongName => "Get Path";

        public override string Description => "Manage user-defined path labels";

        public override ICategory Category => Categories.Domain;

        /// <summary>
        /// Offers one conversion, from a get-path request to a set-path response registered under
        /// ID 0x0178. The work is done by the request's own ToSetResponse, through the private
        /// static adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] all = new IMessageConverter[]
                {
                    new MessageConverter<GetPathRequest, SetPathResponse>(
                        "To Set Path Response",
                        0x0178,
                        new MessagePartConverter<GetPathRequest, SetPathResponse>(ToSetResponse)),
                }; 
                return all;
            }
        }

        /// <summary>
        /// Mirrors RequestConverters: a get-path response becomes a set-path request, target ID
        /// 0x0178, through the response's ToSetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] all = new IMessageConverter[]
                {
                    new MessageConverter<GetPathResponse, SetPathRequest>(
                        "To Set Path Request",
                        0x0178,
                        new MessagePartConverter<GetPathResponse, SetPathRequest>(ToSetRequest)),
                }; 
                return all;
            }
        }

        /// <summary>
        /// Static adapter that gives the instance method the delegate shape MessagePartConverter
        /// takes.
        /// </summary>
        private static SetPathResponse ToSetResponse(GetPathRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetPathRequest ToSetRequest(GetPathResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists every field the get exchange carries in either direction. UsageCount is first here
        /// but last in GetResponseFields, so code that relies on field order must choose which list
        /// it reads.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new UsageCountResponseFieldDescriptor(),
                new IdIDFieldDescriptor(),
                new EndpointARequestFieldDescriptor(),
                new EndpointBRequestFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// Id is the only field that identifies a path in this exchange.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// A get request carries only the Id. The endpoints and the usage count belong to the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// Response fields in order: Id, endpoint A, endpoint B, then the usage count.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor(),
                new EndpointARequestFieldDescriptor(),
                new EndpointBRequestFieldDescriptor(),
                new UsageCountResponseFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// Accessor for UsageCount, which exists only on GetPathResponse. Any other message object,
        /// including the get request of the same exchange, is rejected with ArgumentException.
        /// </summary>
        class UsageCountResponseFieldDescriptor : FieldDescriptor<System.UInt16>
        {
            public override string ShortName
            {
                get { return "UsageCount"; }
            }

            public override string LongName
            {
                get { return "Usage Count"; }
            }

            public override string Description
            {
                get { return "Usage count (included only in the get response)"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException before the type test. A GetPathResponse,
            /// or a type derived from it, returns its UsageCount, and anything else throws
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPathResponse)parent).UsageCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Follows the same type rules as GetValue. The value is stored with no range check, so
            /// any UInt16 from 0 to 65535 is accepted.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPathResponse)parent).UsageCount = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Id accessor shared by all four path message types. The type tests run in the order
        /// SetPathRequest, SetPathResponse, GetPathRequest, GetPathResponse, and the first match
        /// wins.
        /// </summary>
        class IdIDFieldDescriptor : FieldDescriptor<System.UInt16>
        {
            public override string ShortName
            {
                get { return "Id"; }
            }

            public override string LongName
            {
                get { return "ID"; }
            }

            public override string Description
            {
                get { return "Path ID (OLT or host-defined)"; }
            }

            /// <summary>
            /// Example: a SetPathResponse with Id 12 fails the first test, matches the second and
            /// returns 12. A GetAllPathsRequest matches none of the tests and throws
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                // SetPathRequest and SetPathResponse are sealed, so for them IsAssignableFrom
                // matches only the exact type.
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).Id;
                }
                if ( parent != null && typeof(SetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathResponse)parent).Id;
                }
                if ( parent != null && typeof(GetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathRequest)parent).Id;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).Id;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the Id on whichever of the four types the parent is and returns at once, so
            /// each call sets at most one property.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(SetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathResponse)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(GetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathRequest)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).Id = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Endpoint A accessor. Only SetPathRequest and GetPathResponse carry endpoints, so a
        /// SetPathResponse or GetPathRequest parent throws ArgumentException.
        /// </summary>
        class EndpointARequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PathEndpoint>
        {
            public override string ShortName
            {
                get { return "EndpointA"; }
            }

            public override string LongName
            {
                get { return "Endpoint A"; }
            }

            public override string Description
            {
                get { return "Path endpoint A"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. A SetPathRequest or GetPathResponse
            /// parent yields its EndpointA, and any other type throws ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).EndpointA;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).EndpointA;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a SetPathRequest parent, a null value is refused by the EndpointA setter with
            /// ArgumentNullException, and nothing is stored.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).EndpointA = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).EndpointA = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Endpoint B accessor, with the same two accepted parent types and the same exceptions as
        /// the endpoint A accessor above.
        /// </summary>
        class EndpointBRequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PathEndpoint>
        {
            public override string ShortName
            {
                get { return "EndpointB"; }
            }

            public override string LongName
            {
                get { return "Endpoint B"; }
            }

            public override string Description
            {
                get { return "Path endpoint B"; }
            }

            /// <summary>
            /// Tests SetPathRequest first, then GetPathResponse. Any other parent throws
            /// ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).EndpointB;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).EndpointB;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a SetPathRequest parent, the EndpointB setter rejects a null value with
            /// ArgumentNullException before anything is stored.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).EndpointB = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).EndpointB = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set-path request: a UInt16 Id plus two endpoints, packed in that order. Send dispatches it,
    /// and SendResult checks that the reply echoes the Id.
    /// </summary>
    public sealed class SetPathRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetPathRequest>
    {
        /// <summary>
        /// Starts at 0 in the parameterless constructor, and any UInt16 is accepted later.
        /// </summary>
        private UInt16 id;
        /// <summary>
        /// Never null: the constructor allocates both endpoints and the property setters reject
        /// null. Pack, Unpack, Equals and GetByteLength therefore use them without checks.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointA;
        private Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointB;

        /// <summary>
        /// The empty endpoints allocated here let Unpack fill a fresh request in place. Clone also
        /// starts from this constructor.
        /// </summary>
        public SetPathRequest()
        {
            this.id = (0);
            this.endpointA = new Ixnedex.Host.Messages.Tip.Structures.PathEndpoint();
            this.endpointB = new Ixnedex.Host.Messages.Tip.Structures.PathEndpoint();
        }

        /// <summary>
        /// Chains to the parameterless constructor, then assigns through the properties, so a null
        /// endpoint argument throws ArgumentNullException. The arguments are assigned without
        /// calling Clone on them.
        /// </summary>
        public SetPathRequest(ushort id, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointA, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointB)
            : this()
        {
            this.Id = (id);
            this.EndpointA = (endpointA);
            this.EndpointB = (endpointB);
        }

        public UInt16 Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = (value);
            }
        }

        /// <summary>
        /// The setter casts to object before the null test, so the check is a plain reference
        /// comparison whatever == operator PathEndpoint may define.
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PathEndpoint EndpointA
        {
            get
            {
                return this.endpointA;
            }
            set
            {
                if ( (object)value == null )
                {
                    throw new ArgumentNullException();
                }
                this.endpointA = (value);
            }
        }

        /// <summary>
        /// Same rules as EndpointA: the getter returns the stored endpoint, and the setter throws
        /// ArgumentNullException on null.
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PathEndpoint EndpointB
        {
            get
            {
                return this.endpointB;
            }
            set
            {
                if ( (object)value == null )
                {
                    throw new ArgumentNullException();
                }
                this.endpointB = (value);
            }
        }

        /// <summary>
        /// Explicit interface member, visible only through IMessagePart. It matches
        /// SetPathDescriptor.MessageID and the ID of SetPathResponse, all 0x0178.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x0178;
            }
        }

        /// <summary>
        /// Sends this request with an empty SetPathResponse that the reply is read into, then wraps
        /// the result. The wrapper throws IDFieldMismatchException when an exchange succeeds but
        /// the reply Id differs.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPathResponse()));
        }

        /// <summary>
        /// Same as the overload above, but passes a TimeSpan timeout through to the connection.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPathResponse(), timeout));
        }

        /// <summary>
        /// Takes the timeout in milliseconds and is otherwise the same as the other Send overloads.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPathResponse(), timeoutMs));
        }

        /// <summary>
        /// Null gives false. Otherwise the Id and both endpoints must match, and the endpoints are
        /// compared with PathEndpoint.Equals.
        /// </summary>
        public bool Equals(SetPathRequest other)
        {
            if ( other == null )
            {
                return false;
            }
            return this.Id.Equals(other.Id) && this.EndpointA.Equals(other.EndpointA) && this.EndpointB.Equals(other.EndpointB);
        }

        /// <summary>
        /// Wire layout: the Id as two bytes (BinaryWriter writes a UInt16 little-endian), then
        /// endpoint A's bytes, then endpoint B's. Unpack must read in this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
            this.EndpointA.Pack(writer);
            this.EndpointB.Pack(writer);
        }

        /// <summary>
        /// Reads back the layout that Pack writes and overwrites the existing endpoint objects in
        /// place, which relies on the constructor having allocated them. A stream that is too short
        /// makes BinaryReader throw EndOfStreamException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Id = reader.ReadUInt16();
            this.EndpointA.Unpack(reader);
            this.EndpointB.Unpack(reader);
        }

        /// <summary>
        /// Size of the Pack output: 2 for the Id plus each endpoint's own length, so endpoints of 6
        /// and 9 bytes give 17. Because it is declared with new, it hides the base member instead
        /// of overriding it, and a call through a PackableBase reference does not reach this
        /// version.
        /// </summary>
        public new int GetByteLength()
        {
            int rtn = 0;
            rtn += 2;
            rtn += this.EndpointA.GetByteLength();
            rtn += this.EndpointB.GetByteLength();
            return rtn;
        }

        /// <summary>
        /// Builds a new request with the same Id and with the result of each endpoint's own Clone
        /// instead of the stored endpoint objects.
        /// </summary>
        public SetPathRequest Clone()
        {
            SetPathRequest rtn = new SetPathRequest();
            rtn.Id = (this.Id);
            rtn.EndpointA = (this.EndpointA.Clone());
            rtn.EndpointB = (this.EndpointB.Clone());
            return rtn;
        }

        /// <summary>
        /// Untyped ICloneable form that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the matching get-path response with the same Id and cloned endpoints, and
        /// SetPathDescriptor uses it as its request converter. Only these three properties are set,
        /// so UsageCount keeps whatever value the GetPathResponse constructor gives it.
        /// </summary>
        public GetPathResponse ToGetResponse()
        {
            GetPathResponse msg = new GetPathResponse();
            msg.Id = Id;
            msg.EndpointA = EndpointA.Clone();
            msg.EndpointB = EndpointB.Clone();
            return msg;
        }

        /// <summary>
        /// Typed wrapper over the connection's send result that checks the reply when it is
        /// constructed.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The check runs only when IsSuccess is true. An unsuccessful send returns a
                // SendResult without throwing.
                if ( IsSuccess )
                {
                    // The reply must echo the request Id. For example, request Id 5 with reply Id
                    // 7 throws with the text "ID field mismatch! Id value was 5, is now 7".
                    if ( !((SetPathRequest)Request).Id.Equals(((SetPathResponse)Response).Id) )
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", ((SetPathRequest)Request).Id, ((SetPathResponse)Response).Id));
                    }
                }
            }

            /// <summary>
            /// Hides the base members with typed views. The casts hold for results from the Send
            /// overloads here, which pair a SetPathRequest with a SetPathResponse.
            /// </summary>
            public new SetPathRequest Request { get { return (SetPathRequest)base.Request; } }

            public new SetPathResponse Response { get { return (SetPathResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Set-path reply that carries only the Id, which SetPathRequest.SendResult compares with the
    /// request.
    /// </summary>
    public sealed class SetPathResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetPathResponse>
    {
        private UInt16 id;

        public SetPathResponse()
        {
            this.id = (0);
        }

        public UInt16 Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = (value);
            }
        }

        /// <summary>
        /// Uses the same message ID, 0x0178, as SetPathRequest, so the request and the reply of one
        /// exchange report the same ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x0178;
            }
        }

        /// <summary>
        /// Null gives false. Otherwise the two are equal when their Ids match.
        /// </summary>
        public bool Equals(SetPathResponse other)
        {
            if ( other == null )
            {
                return false;
            }
            return this.Id.Equals(other.Id);
        }

        /// <summary>
        /// The two-byte Id is the whole payload, and GetByteLength reports 2 to match.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
        }

        /// <summary>
        /// Reads exactly two bytes for the Id, and throws EndOfStreamException if fewer remain.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Id = reader.ReadUInt16();
        }

        /// <summary>
        /// Fixed size of 2, the Id's bytes. Like SetPathRequest.GetByteLength, it hides the base
        /// member instead of overriding it.
        /// </summary>
        public new int GetByteLength()
        {
            int rtn = 0;
            rtn += 2;
            return rtn;
        }

        public SetPathResponse Clone()
        {
            SetPathResponse rtn = new SetPathResponse();
            rtn.Id = (this.Id);
            return rtn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a get-path request with the same Id, and SetPathDescriptor uses it as its
        /// response converter.
        /// </summary>
        public GetPathRequest ToGetRequest()
        {
            GetPathRequest msg = new GetPathRequest();
            msg.Id = Id;
            return msg;
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for the set-path message, ID 0x0178, mirroring GetPathDescriptor. Its converters
    /// map the set exchange onto the get exchange with target ID 0x0177.
    /// </summary>
    internal sealed class SetPathDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override Type RequestType => typeof(SetPathRequest);

        public override Type ResponseType => typeof(SetPathResponse);

        public override ushort MessageID => 0x0178;

        public override string ShortName => "SetPath";

        public override string LongName => "Set Path";

        public override string Description => "Manage user-defined path labels";

        public override ICategory Category => Categories.Domain;

        /// <summary>
        /// Turns a set-path request into a get-path response through SetPathRequest.ToGetResponse,
        /// which copies the Id and clones the endpoints.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] all = new IMessageConverter[]
                {
                    new MessageConverter<SetPathRequest, GetPathResponse>(
                        "To Get Path Response",
                        0x0177,
                        new MessagePartConverter<SetPathRequest, GetPathResponse>(ToGetResponse)),
                }; 
                return all;
            }
        }

        /// <summary>
        /// Turns a set-path reply into a get-path request with the same Id, through
        /// SetPathResponse.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] all = new IMessageConverter[]
                {
                    new MessageConverter<SetPathResponse, GetPathRequest>(
                        "To Get Path Request",
                        0x0177,
                        new MessagePartConverter<SetPathResponse, GetPathRequest>(ToGetRequest)),
                }; 
                return all;
            }
        }

        /// <summary>
        /// Static adapters that give the instance methods the delegate shape MessagePartConverter
        /// takes.
        /// </summary>
        private static GetPathResponse ToGetResponse(SetPathRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPathRequest ToGetRequest(SetPathResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Has no UsageCount: the set exchange carries only the Id and the two endpoints.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor(),
                new EndpointARequestFieldDescriptor(),
                new EndpointBRequestFieldDescriptor()
            };
            return all;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// The request carries every field of this exchange, and the reply returns only the Id.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor(),
                new EndpointARequestFieldDescriptor(),
                new EndpointBRequestFieldDescriptor()
            };
            return all;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] all = new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
            return all;
        }

        /// <summary>
        /// Same Id accessor as the one in GetPathDescriptor, repeated here as a private nested
        /// class. Editing one does not change the other.
        /// </summary>
        class IdIDFieldDescriptor : FieldDescriptor<System.UInt16>
        {
            public override string ShortName
            {
                get { return "Id"; }
            }

            public override string LongName
            {
                get { return "ID"; }
            }

            public override string Description
            {
                get { return "Path ID (OLT or host-defined)"; }
            }

            /// <summary>
            /// Type tests run SetPathRequest, SetPathResponse, GetPathRequest, GetPathResponse.
            /// Null throws ArgumentNullException, and a type not in the list throws
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).Id;
                }
                if ( parent != null && typeof(SetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathResponse)parent).Id;
                }
                if ( parent != null && typeof(GetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathRequest)parent).Id;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).Id;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value on the first matching type and returns, and any UInt16 is accepted.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(SetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathResponse)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(GetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathRequest)parent).Id = value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).Id = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Endpoint A accessor for the set exchange. It accepts only SetPathRequest and
        /// GetPathResponse parents, so a SetPathResponse parent throws ArgumentException even
        /// though it belongs to this message.
        /// </summary>
        class EndpointARequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PathEndpoint>
        {
            public override string ShortName
            {
                get { return "EndpointA"; }
            }

            public override string LongName
            {
                get { return "Endpoint A"; }
            }

            public override string Description
            {
                get { return "Path endpoint A"; }
            }

            public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).EndpointA;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).EndpointA;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a SetPathRequest parent, the EndpointA setter rejects a null value with
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).EndpointA = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).EndpointA = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Endpoint B counterpart of the accessor above, with the same accepted types and
        /// exceptions.
        /// </summary>
        class EndpointBRequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PathEndpoint>
        {
            public override string ShortName
            {
                get { return "EndpointB"; }
            }

            public override string LongName
            {
                get { return "Endpoint B"; }
            }

            public override string Description
            {
                get { return "Path endpoint B"; }
            }

            public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(object parent)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    return ((SetPathRequest)parent).EndpointB;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    return ((GetPathResponse)parent).EndpointB;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a SetPathRequest parent, a null value is rejected by the EndpointB setter before
            /// anything is stored.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
            {
                if ( parent == null )
                {
                    throw new ArgumentNullException("parent");
                }
                if ( parent != null && typeof(SetPathRequest).IsAssignableFrom(parent.GetType()) )
                {
                    ((SetPathRequest)parent).EndpointB = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                if ( parent != null && typeof(GetPathResponse).IsAssignableFrom(parent.GetType()) )
                {
                    ((GetPathResponse)parent).EndpointB = (Ixnedex.Host.Messages.Tip.Structures.PathEndpoint)value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get-all-paths request with no fields, so it packs to nothing and only its message ID 0x0179
    /// identifies it.
    /// </summary>
    public sealed class GetAllPathsRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetAllPathsRequest>
    {
        public GetAllPathsRequest()
        {
        }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x0179;
            }
        }

        /// <summary>
        /// Sends with an empty GetAllPathsResponse for the reply to fill. Unlike the set-path
        /// request, its result wrapper compares no field.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAllPathsResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAllPathsResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAllPathsResponse(), timeoutMs));
        }

        /// <summary>
        /// With no fields to compare, any two non-null instances are equal.
        /// </summary>
        public bool Equals(GetAllPathsRequest other)
        {
            if ( other == null )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empty payload: nothing is written, which matches the 0 that GetByteLength returns.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {        
        }

        /// <summary>
        /// Nothing to read, so the stream position is left where it was.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }

        public new int GetByteLength()
        {
            int rtn = 0;
            return rtn;
        }

        /// <summary>
        /// With no state to copy, a new empty instance is a complete copy.
        /// </summary>
        public GetAllPathsRequest Clone()
        {
            GetAllPathsRequest rtn = new GetAllPathsRequest();
            return rtn;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Typed wrapper over the send result. Its IsSuccess branch is empty, so construction never
        /// throws over reply contents.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if ( IsSuccess )
                {
                }
            }

            /// <summary>
            /// Typed views of the base Request and Response. The casts match the types that the
            /// Send overloads pass.
            /// </summary>
            public new GetAllPathsRequest Request { get { return (GetAllPathsRequest)base.Request; } }

            public new GetAllPathsResponse Response { get { return (GetAllPathsResponse)base.Response; } }
        }
    }
}
