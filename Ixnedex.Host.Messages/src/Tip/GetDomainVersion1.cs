using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request/Response
    //////////////////////////////////////////////////////////////////////////////////////////////
    //Request/Response
    //////////////////////////////////////////////////////////////////////////////////////////////
    
    ///<summary>Automatically generated message class</summary>
    ///<seealso cref="OltCommunicationLib.OltCommunication.Send(IMessageRequest,IMessageResponse)"/>
    ///<seealso cref="TrySend(Ixnedex.Host.OltCommunication.OltCommunication)"/>
    public class GetDomainVersion1Request : SetDomainVersion1ResponseBase, IMessageRequest, IEquatable<GetDomainVersion1Request>, ICloneable
    {

    
        ///<summary>Basic constructor.</summary>
        public GetDomainVersion1Request()
        {
        }

        ///<summary>Initializes a CLS with the IdType value.</summary>
        public GetDomainVersion1Request(ushort id) : this()
        {
            // Id is the key field; SendResult checks that the response echoes it back.
            Id = id;
        }

        /// <summary>
        /// Message ID 379 is 0x017B, the value the descriptor registers for this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The request and the response both report 379.
            get { return 379; }
        }

        
        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="Send(OltCommunicationLib.OltCommunication)"/>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response object is passed in for the OLT layer to fill.
            return new SendResult(olt.Send(this, new GetDomainVersion1Response()));
        }

        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="TrySend(OltCommunicationLib.OltCommunication)"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same as TrySend, but any connection, response or error problem becomes an exception.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="Send(OltCommunicationLib.OltCommunication, TimeSpan)"/>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDomainVersion1Response(), timeout));
        }

        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="TrySend(OltCommunicationLib.OltCommunication, TimeSpan)"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="Send(OltCommunicationLib.OltCommunication, int)"/>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDomainVersion1Response(), timeoutMs));
        }

        ///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
        ///<seealso cref="TrySend(OltCommunicationLib.OltCommunication, int)"/>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEqutable
        
        ///<summary>Compares with <see cref="Object.Equals(Object)"/> object.</summary>
        ///<see cref="Equals(TestNamespace.GetDomainVersion1._Request)"/>
        ///<seealso cref="IEquatable"/>
        public bool Equals(GetDomainVersion1Request other)
        {
            if ((object)other == null) return false;

            // All fields live in the base class, so comparing the base covers the whole request.
            if(!base.Equals(other)) return false;
            
            return true;
        }
        #endregion

        #region Binary Transformation

        ///<summary>Packs the class into binary so it can be sent to the device.</summary>
        ///<exceptions>
        /// 	<exception cref="MessageUnpackException">There was a problem packing the message, most likely a string or array was too long</exception>
        ///</exceptions>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds nothing to the wire format beyond its base class.
            base.Pack(writer);
        }

        ///<summary>Unpacks binary data from a device into the class</summary>
        ///<exceptions>
        /// 	<exception cref="MessageUnpackException">There was a problem unpacking a message part</exception>
        ///</exceptions>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        ///<summary>Returns the number of bytes required to represent this object</summary>
        public override int GetByteLength()
        {
            int nParentLength = base.GetByteLength();

            return nParentLength;
        }
        #endregion

        #region ICloneable

        ///<summary>Clones this object.</summary>
        public GetDomainVersion1Request Clone()
        {
            // Only Id is copied, since that is the one field a Get request has.
            GetDomainVersion1Request copy = new GetDomainVersion1Request();
            copy.Id = Id;

            return copy;
        }
        
        ///<summary>See <see cref="ICloneable.Clone"/></summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        
        /// <summary>
        /// Makes a Set response that carries only the Id; any other fields keep their defaults.
        /// </summary>
        public SetDomainVersion1Response ToSetResponse()
        {
            var response = new SetDomainVersion1Response();
            response.Id = Id;
            return response;
        }

        ///<summary>Used as the return value for the TrySend functions</summary>
        ///<seealso cref="OltCommunicationLib.SendMessageResponse"/>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// A successful reply whose Id differs from the request's Id is rejected here, so a
            /// caller never acts on another domain's data.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                
                // Failed sends skip the check because they may carry no usable response.
                if(result.IsSuccess) 
                { 
                    
                    if(!Request.Id.Equals(Response.Id)) 
                    { 
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", 
                                                           Request.Id, Response.Id));
                    }
                    
                }
            }

            public new GetDomainVersion1Request Request { get { return (GetDomainVersion1Request)base.Request; } }
            public new GetDomainVersion1Response Response { get { return (GetDomainVersion1Response)base.Response; } }
        }
    }
    #endregion Request/Response

    #region Response/Request
    //////////////////////////////////////////////////////////////////////////////////////////////
    //Response/Request
    //////////////////////////////////////////////////////////////////////////////////////////////
    
    ///<summary>Automatically generated message class</summary>
    ///<seealso cref="OltCommunicationLib.OltCommunication.Send(IMessageRequest,IMessageResponse)"/>
    ///<seealso cref="TrySend(Ixnedex.Host.OltCommunication.OltCommunication)"/>
    public class GetDomainVersion1Response : SetDomainVersion1RequestBase, IMessageResponse, IEquatable<GetDomainVersion1Response>, ICloneable
    {
        /// <summary>
        /// Sent only in the Get response; the Set request it derives from has no such field.
        /// </summary>
        private ushort usageCount;

        ///<summary>Basic constructor.</summary>
        public GetDomainVersion1Response()
        {
            // Zero until filled in by Unpack or set explicitly.
            usageCount = 0;
        }

        ///<summary>Usage count (included oly in the get response)</summary>
        public ushort UsageCount
        {
            get { return usageCount; }
            set
            {
                if (value == UsageCount) return;
                usageCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 379; }
        }

        #region IEqutable
        
        ///<summary>Compares with <see cref="Object.Equals(Object)"/> object.</summary>
        ///<see cref="Equals(TestNamespace.GetDomainVersion1._Response)"/>
        ///<seealso cref="IEquatable"/>
        public bool Equals(GetDomainVersion1Response other)
        {
            if ((object)other == null) return false;

            if(!base.Equals(other)) return false;
            
            if(!UsageCount.Equals(other.UsageCount)) return false;

            return true;
        }
        #endregion

        #region Binary Transformation

        ///<summary>Packs the class into binary so it can be sent to the device.</summary>
        ///<exceptions>
        /// 	<exception cref="MessageUnpackException">There was a problem packing the message, most likely a string or array was too long</exception>
        ///</exceptions>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields come first and UsageCount follows as a trailing UInt16, so the two
            // sides must pack and unpack in the same order.
            base.Pack(writer);
            
            writer.Write(UsageCount);
        }

        ///<summary>Unpacks binary data from a device into the class</summary>
        ///<exceptions>
        /// 	<exception cref="MessageUnpackException">There was a problem unpacking a message part</exception>
        ///</exceptions>
        public override void Unpack(BinaryReader reader)
        {
            // If the base fails to unpack, its own exception propagates and UsageCount is never
            // read.
            base.Unpack(reader);
            
            // Fewer than 2 bytes left makes ReadUInt16 fail, and that is reported as a UsageCount
            // unpack error.
            try { UsageCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("UsageCount"); }
        }

        ///<summary>Returns the number of bytes required to represent this object</summary>
        public override int GetByteLength()
        {
            // Adds 2 bytes for UsageCount; for example, a base length of 10 gives 12.
            int nParentLength = base.GetByteLength();
            
            nParentLength += sizeof(ushort);
            
            return nParentLength;
        }
        #endregion

        #region ICloneable

        ///<summary>Clones this object.</summary>
        public GetDomainVersion1Response Clone()
        {
            // The collections are cloned so that editing the copy's lists leaves this response
            // unchanged.
            GetDomainVersion1Response copy = new GetDomainVersion1Response();
            copy.Id = Id;
            copy.SelectorType = SelectorType;
            copy.SelectorValues = SelectorValues.Clone();
            copy.Flags = Flags;
            copy.DownstreamRules = DownstreamRules.Clone();
            copy.UpstreamRules = UpstreamRules.Clone();
            copy.MulticastLinks = MulticastLinks.Clone();
            copy.UsageCount = UsageCount;

            return copy;
        }
        
        ///<summary>See <see cref="ICloneable.Clone"/></summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// UsageCount is left out because the Set request has no such field; the lists are cloned
        /// so the request is independent of the response.
        /// </summary>
        public SetDomainVersion1Request ToSetRequest()
        {
            var response = new SetDomainVersion1Request();
            response.Id = Id;
            response.SelectorType = SelectorType;
            response.SelectorValues = SelectorValues.Clone();
            response.Flags = Flags;
            response.DownstreamRules = DownstreamRules.Clone();
            response.UpstreamRules = UpstreamRules.Clone();
            response.MulticastLinks = MulticastLinks.Clone();
            return response;
        }
    }
    #endregion Response/Request
}
