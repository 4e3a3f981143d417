/*
 * Request half of the GetIpv4DynamicBindings exchange, carrying a single DestID that is packed as
 * 2 bytes. The Send and TrySend overloads pass this request, together with a new empty response,
 * to OltCommunication.Send and wrap the outcome in SendResult. The SendResult constructor checks
 * that a successful response echoes the same DestID. Send differs from TrySend only in calling
 * ThrowErrorExceptions on the result. Pack, Unpack and GetByteLength must stay in step, because
 * the field order and the 2-byte size they share form the wire layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the mandatory fields in the <see cref="MessageConstantsTip.TipGetIpv4BindingRequest">TipGetIpv4BindingRequest (0x1F8)</see> request message.
    /// <para />
    /// <see href="GetIpv4DynamicBindings.html">View help for MessageGetIpv4DynamicBindings</see>
    /// </summary>
    public class GetIpv4DynamicBindingsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetIpv4DynamicBindingsRequest>
    {
        #region Member Variables
        
        //The ID/Key fields
        private ushort destID;

        #endregion
        
        #region Constructors
        /// <summary>
        /// Initialize a new instance of the GetIpv4DynamicBindingsRequest class.
        /// </summary>
        public GetIpv4DynamicBindingsRequest()
            : base()
        {
            //Init ID/Key Fields
            destID = 0;

        }
        /// <summary>
        /// Initialize a new instance of the GetIpv4DynamicBindingsRequest class.
        /// </summary>
        public GetIpv4DynamicBindingsRequest(ushort destID)
            : this()
        {
            DestID = destID;
        }
        #endregion
        
        /// <summary>
        /// Target destination ID
        /// </summary>
        public ushort DestID { 
            get { return destID;}
            set
            {
                // Returning early on an unchanged value keeps PropertyChanged from firing when
                // nothing changed. For example, setting 7 twice raises only one event.
                if (value == DestID)
                {
                    return;
                }

                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 504;}
        }

        public GetIpv4DynamicBindingsRequest.SendResult TrySend(OltCommunication olt)
        {
              // A new, empty GetIpv4DynamicBindingsResponse is passed alongside the request, and
              // SendResult later casts the result's Response to that type. This overload passes no
              // timeout.
              return new GetIpv4DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv4DynamicBindingsResponse()));
        }
        public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt)
        {
              GetIpv4DynamicBindingsRequest.SendResult result = TrySend(olt);
              // Errors carried in the result become exceptions here. TrySend can still throw
              // IDFieldMismatchException, because that check runs in the SendResult constructor.
              result.ThrowErrorExceptions();
              return result;
        }
        public GetIpv4DynamicBindingsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
              return new GetIpv4DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv4DynamicBindingsResponse(), timeout));
        }
        public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
              GetIpv4DynamicBindingsRequest.SendResult result = TrySend(olt, timeout);
              result.ThrowErrorExceptions();
              return result;
        }
        public GetIpv4DynamicBindingsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
              return new GetIpv4DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv4DynamicBindingsResponse(), timeoutMs));
        }
        public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
              GetIpv4DynamicBindingsRequest.SendResult result = TrySend(olt, timeoutMs);
              result.ThrowErrorExceptions();
              return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, so a failed send never touches Response. A
                // successful reply whose DestID differs, for example request 5 and response 6,
                // throws from this constructor.
                if(this.IsSuccess)
                {
                        if (!this.Request.DestID.Equals(this.Response.DestID))
                        {
                            throw new IDFieldMismatchException("ID field mismatch! DestID value was " + this.Request.DestID + ", is now " + this.Response.DestID);
                        }
                }

            }
            
            //This hides the non-specific request. Note that it will return null if the SentMessage logging is set
            //to HeadersOnly.
            public new GetIpv4DynamicBindingsRequest Request
            {
                get
                {
                    return ((GetIpv4DynamicBindingsRequest)base.Request);
                }
            }

            //Hide the non-specific response
            public new GetIpv4DynamicBindingsResponse Response
            {
                get
                {
                    return ((GetIpv4DynamicBindingsResponse)base.Response);
                }
            }
        }

        public bool Equals(GetIpv4DynamicBindingsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality compares only DestID, which is the request's only field.
            return this.DestID.Equals(other.DestID);

        }


        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter.Write(ushort) writes 2 little-endian bytes, which Unpack reads back
            // with ReadUInt16.
            writer.Write(DestID);

        
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any read failure, such as a stream ending before 2 bytes, is reported as a
                // MessageUnpackException naming the DestID field. The original exception is not
                // kept.
                throw new MessageUnpackException("DestID");
            }
   
        }
        
              
        /// <summary>
        /// Returns 2 for the DestID ushort, which is exactly what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int sizeBytes = 0;
            
            // DestID is a ushort (2 bytes)
            sizeBytes += 2;
                
            return sizeBytes;
        }


        /// <summary>
        /// Make a deep copy
        /// </summary>
        public GetIpv4DynamicBindingsRequest Clone()
        {
            GetIpv4DynamicBindingsRequest value = new GetIpv4DynamicBindingsRequest();
            // Assigning through the property raises PropertyChanged on the new copy whenever the
            // copied value is not 0.
            value.DestID = this.DestID;

            return value;
        }

        object ICloneable.Clone()
        {
            // Explicit ICloneable implementation that returns the strongly typed Clone as an
            // object.
            return this.Clone();
        }
        
    }
}
