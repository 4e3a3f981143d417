using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the mandatory fields in the <see cref="MessageConstantsTip.TipGetDiscoveryParametersRequest">TipGetDiscoveryParametersRequest (0x16C)</see> request message.
    /// <para />
    /// <see href="GetDiscoveryParametersRequest.html">View help for MessageGetDiscoveryParams</see>
    /// </summary>
    public class GetDiscoveryParametersRequest : GetDiscoveryParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetDiscoveryParametersRequest>
    {
        #region Constructors
        /// <summary>
        /// Initialize a new instance of the GetDiscoveryParametersRequest class.
        /// </summary>
        public GetDiscoveryParametersRequest()
            : base()
        {
        }
        /// <summary>
        /// Initialize a new instance of the GetDiscoveryParametersRequest class.
        /// </summary>
        public GetDiscoveryParametersRequest(PortLabel port)
            : this()
        {
            // Port is defined in the base class; assigning it here runs the base setter.
            Port = port;
        }
        #endregion
        
        ushort IMessagePart.MessageID
        {
            // 364 is 0x16C; the descriptor registers the same number for the request and its
            // response.
            get { return 364;}
        }

        public GetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt)
        {
              // A new response object receives the unpacked reply on every send.
              return new GetDiscoveryParametersRequest.SendResult(olt.Send(this, new GetDiscoveryParametersResponse()));
        }
        public GetDiscoveryParametersRequest.SendResult Send(OltCommunication olt)
        {
              GetDiscoveryParametersRequest.SendResult result = TrySend(olt);
              // Throws on failure instead of returning the failed result.
              result.ThrowErrorExceptions();
              return result;
        }
        public GetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
              return new GetDiscoveryParametersRequest.SendResult(olt.Send(this, new GetDiscoveryParametersResponse(), timeout));
        }
        public GetDiscoveryParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
              GetDiscoveryParametersRequest.SendResult result = TrySend(olt, timeout);
              result.ThrowErrorExceptions();
              return result;
        }
        public GetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
              return new GetDiscoveryParametersRequest.SendResult(olt.Send(this, new GetDiscoveryParametersResponse(), timeoutMs));
        }
        public GetDiscoveryParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
              GetDiscoveryParametersRequest.SendResult result = TrySend(olt, timeoutMs);
              result.ThrowErrorExceptions();
              return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if(this.IsSuccess)
                {
                        // Port is the ID field; a reply for a different port causes an exception
                        // in this constructor.
                        if (!this.Request.Port.Equals(this.Response.Port))
                        {
                            throw new IDFieldMismatchException("ID field mismatch! Port value was " + this.Request.Port + ", is now " + this.Response.Port);
                        }
                }

            }
            
            //This hides the non-specific request. Note that it will return null if the SentMessage logging is set
            //to HeadersOnly.
            public new GetDiscoveryParametersRequest Request
            {
                get
                {
                    return ((GetDiscoveryParametersRequest)base.Request);
                }
            }

            //Hide the non-specific response
            public new GetDiscoveryParametersResponse Response
            {
                get
                {
                    return ((GetDiscoveryParametersResponse)base.Response);
                }
            }
        }

        public bool Equals(GetDiscoveryParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // All fields live in the base class, so equality is delegated to it.
            return base.Equals(other);
      
            }


        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is defined entirely by the base class; this class adds no fields.
            base.Pack(writer);

        
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
   
        }
        
              
        public override int GetByteLength()
        {
            // Must stay in step with the base Pack, since no bytes are added here.
            int sizeBytes = base.GetByteLength();
                
            return sizeBytes;
        }


        /// <summary>
        /// Make a deep copy
        /// </summary>
        public GetDiscoveryParametersRequest Clone()
        {
            GetDiscoveryParametersRequest value = new GetDiscoveryParametersRequest();
            // Port is cloned so the copy never shares the original's PortLabel instance.
            value.Port = this.Port.Clone();

            return value;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Convert a GetDiscoveryParametersRequest instance into a SetDiscoveryParametersResponse instance
        /// by copying the parameters with the same names in both. This can be useful
        /// when using a message in a GET and SET command set method.
        /// </summary>
        public SetDiscoveryParametersResponse ToSetResponse()
        {
            SetDiscoveryParametersResponse result = new SetDiscoveryParametersResponse();
            // Only Port exists on both messages; the Set response receives nothing else.
            result.Port = this.Port.Clone();
            return result;
        }

    }
}
