/*
 * Defines the get-domain-version-2 message pair, both with message ID 0x224. The request reuses
 * the set-domain-version-2 response base and carries the Id that selects the domain. The response
 * reuses the set-request base, with its flags, table sizes and multicast links, and adds a
 * trailing UsageCount. SendResult checks that the reply's Id matches the request's Id. The
 * descriptor registers the pair, converts each side into the matching set message (0x225), and
 * lists the field descriptors for each direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack, Unpack and GetByteLength only call the base, so the request's wire form is exactly the
    /// base's layout.
    /// </summary>
    public class GetDomainVersion2Request : SetDomainVersion2ResponseBase, IMessageRequest, IEquatable<GetDomainVersion2Request>
    {
        public GetDomainVersion2Request()
            : base()
        {

        }

        /// <summary>
        /// Creates a new instance of the GetDomainVersion2Request Message class.
        /// </summary>
        public GetDomainVersion2Request(UInt16 id)
            : this()
        {
            Id = id;

        }

        #region IMessagePart Members

        /// <summary>
        /// This ID must match the response's ID and the 0x224 passed to the descriptor, which ties
        /// the request, response and descriptor together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x224; }
        }

        #endregion

        /// <summary>
        /// A fresh empty response is handed to the connection to be filled from the reply; the
        /// SendResult constructor then checks the Id.
        /// </summary>
        public GetDomainVersion2Request.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            var result = olt.Send(this, new GetDomainVersion2Response());
            return new GetDomainVersion2Request.SendResult(result);
        }

        /// <summary>
        /// Send behaves like TrySend, but any error in the result is thrown as an exception.
        /// </summary>
        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        public GetDomainVersion2Request.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = olt.Send(this, new GetDomainVersion2Response(), timeout);
            return new GetDomainVersion2Request.SendResult(result);
        }

        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Same as the TimeSpan overload, with the timeout given in milliseconds.
        /// </summary>
        public GetDomainVersion2Request.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = olt.Send(this, new GetDomainVersion2Response(), timeoutMs);
            return new GetDomainVersion2Request.SendResult(result);
        }

        public GetDomainVersion2Request.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        public bool Equals(GetDomainVersion2Request other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                return base.Equals(other);
            }
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Only Id is copied.
        /// </summary>
        public GetDomainVersion2Request Clone()
        {
            var result = new GetDomainVersion2Request();
            result.Id = Id;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Converts this Message into a SetResponse Message of matching ID.
        /// </summary>
        /// <returns>A SetResponse Message with a matching ID</returns>
        public SetDomainVersion2Response ToSetResponse()
        {
            return new SetDomainVersion2Response()
            {
                Id = this.Id
            };
        }

        /// <summary>
        /// Stores the send result parameters for a GetDomainVersion2Request
        /// message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Response is only checked when the send succeeded, and a mismatch throws from
                // this constructor, so TrySend itself can throw. For example, request Id 5 and
                // reply Id 7 gives "ID field mismatch! Id value was 5, is now 7".
                if (this.IsSuccess)
                {
                    if (!this.Request.Id.Equals(this.Response.Id))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Id value was {0}, is now {1}",
                            this.Request.Id,
                            this.Response.Id));
                    }
                }
            }

            public GetDomainVersion2Request Request
            {
                // The cast holds because TrySend always sends a GetDomainVersion2Request and
                // supplies a GetDomainVersion2Response.
                get { return (GetDomainVersion2Request)base.Request; }
            }

            public GetDomainVersion2Response Response
            {
                get { return (GetDomainVersion2Response)base.Response; }
            }

        }
                      
    }


    /// <summary>
    /// The wire form is the set-request fields written by the base, followed by the two-byte
    /// UsageCount.
    /// </summary>
    public class GetDomainVersion2Response : SetDomainVersion2RequestBase, IMessageResponse, IEquatable<GetDomainVersion2Response>
    {
        UInt16 usageCount;


        /// <summary>
        /// Creates a new instance of the GetDomainVersion2Response Message class.
        /// </summary>
        public GetDomainVersion2Response()
            : base()
        {
            this.usageCount = 0;
        }

        public UInt16 UsageCount
        {
            get { return usageCount; }
            set
            {
                // PropertyChanged is raised only when the value actually changes; Unpack also goes
                // through this setter.
                if (value == this.UsageCount) return;
                usageCount = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }




        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x224; }
        }

        #endregion

        public bool Equals(GetDomainVersion2Response other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {

                // UsageCount is compared only after the inherited fields are equal.
                if (base.Equals(other))
                {
                    return UsageCount.Equals(other.UsageCount);
                }

                return false;
            }
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // UsageCount comes after the base fields, so Unpack must read the base first and
            // UsageCount last, as it does.
            writer.Write(UsageCount);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
            // A short or truncated reader fails here with the field named UsageCount.
            try { UsageCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("UsageCount"); }
        }

        public override int GetByteLength()
        {
            int result = base.GetByteLength();
            // Adds 2 bytes for the UInt16 UsageCount to the base length.
            result += 2;
            return result;
        }

        public GetDomainVersion2Response Clone()
        {
            var result = new GetDomainVersion2Response();

            result.Id = Id;

            result.Flags = Flags;
            result.DownstreamTableSize = DownstreamTableSize;
            result.UpstreamTableSize = UpstreamTableSize;
            result.MulticastTableSize = MulticastTableSize;
            // MulticastLinks is cloned, so the copy and the original don't share one list.
            result.MulticastLinks = MulticastLinks.Clone();

            result.UsageCount = UsageCount;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies the configuration fields into a set request and drops UsageCount, which the set
        /// request has no field for.
        /// </summary>
        public SetDomainVersion2Request ToSetRequest()
        {
            var result = new SetDomainVersion2Request();

            result.Id = Id;

            result.Flags = Flags;
            result.DownstreamTableSize = DownstreamTableSize;
            result.UpstreamTableSize = UpstreamTableSize;
            result.MulticastTableSize = MulticastTableSize;
            result.MulticastLinks = MulticastLinks.Clone();

            return result;
        }
    }

    /// <summary>
    /// Links the request and response types with ID 0x224, a name, a description and the Domain
    /// category, and supplies the converters and field lists used by the message framework.
    /// </summary>
    class GetDomainVersion2Descriptor : MessageDescriptor
    {

        public GetDomainVersion2Descriptor()
            : base(typeof(GetDomainVersion2Request), typeof(GetDomainVersion2Response),
            (0x224), "GetDomainVersion2", "Get Domain Version 2", "Manage user-defined domains", Categories.Domain)
        {

        }



        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Turns a get request into a set response (0x225) with the same Id, using the
                // request's ToSetResponse.
                return new IMessageConverter[]{
                                    new MessageConverter<GetDomainVersion2Request, SetDomainVersion2Response>(
                    "Set Domain Version 2 Response", (0x225), 
                    new MessagePartConverter<GetDomainVersion2Request, SetDomainVersion2Response>(
                        ToSetResponse))
                };
            }
        }


        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a get response into a set request (0x225) carrying the same domain
                // settings, without UsageCount.
                return new IMessageConverter[]{
                                    new MessageConverter<GetDomainVersion2Response, SetDomainVersion2Request>(
                    "Set Domain Version 2 Request", (0x225),
                    new MessagePartConverter<GetDomainVersion2Response, SetDomainVersion2Request>(
                        ToSetRequest))
                    
                };
            }
        }
        
        
        private static SetDomainVersion2Response ToSetResponse(GetDomainVersion2Request source)
        {
            return source.ToSetResponse();
        }


        private static SetDomainVersion2Request ToSetRequest(GetDomainVersion2Response source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Covers every field of both directions: the Id, the set-request fields and UsageCount.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetDomainVersion2_Response_UsageCountFieldDescriptor(),
                new SetDomainVersion2_IDField_IdFieldDescriptor(),
                new SetDomainVersion2_Request_FlagsFieldDescriptor(),
                new SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastLinksFieldDescriptor()
            };
        }




        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new SetDomainVersion2_IDField_IdFieldDescriptor()
            };
        }


        /// <summary>
        /// The request carries only the Id, so the Id is its only field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new SetDomainVersion2_IDField_IdFieldDescriptor()
            };
        }

        /// <summary>
        /// The reply carries the Id, every set-request field including the link count and the
        /// links, and UsageCount.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new SetDomainVersion2_IDField_IdFieldDescriptor(),
                new SetDomainVersion2_Request_FlagsFieldDescriptor(),
                new SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor(),
                new SetDomainVersion2_Request_MulticastLinksFieldDescriptor(),
                new GetDomainVersion2_Response_UsageCountFieldDescriptor()
            };
        }
    }


    class GetDomainVersion2_Response_UsageCountFieldDescriptor :
        FieldDescriptor<UInt16, GetDomainVersion2Response>
    {
        public GetDomainVersion2_Response_UsageCountFieldDescriptor()
            : base("UsageCount", "Usage Count", "Usage count (included oly in the get response)")
        {

        }

        /// <summary>
        /// Reads and writes go through the UsageCount property, so setting a different value raises
        /// PropertyChanged on the response.
        /// </summary>
        public override UInt16 GetValue(GetDomainVersion2Response parent)
        {
            return parent.UsageCount;
        }

        public override void SetValue(GetDomainVersion2Response parent, UInt16 value)
        {
            parent.UsageCount = value;
        }

    }
}
