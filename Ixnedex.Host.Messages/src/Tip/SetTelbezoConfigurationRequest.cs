/*
 * Builds and sends the set request for message 0x00ed, whose fields Enabled, TelbezoOui and
 * Reserved, and their packing, all come from GetTelbezoConfigurationResponseBase. TrySend and Send
 * hand this object and an empty SetTelbezoConfigurationResponse to OltCommunication.Send, and Send
 * additionally calls ThrowErrorExceptions. SendResult only narrows the Request and Response types.
 * ToGetResponse gives the get response view used by the descriptor's converter.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;
namespace Ixnedex.Host.Messages.Tip
{
    
    public class SetTelbezoConfigurationRequest : GetTelbezoConfigurationResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezoConfigurationRequest>
    {
        public SetTelbezoConfigurationRequest(){}
        /// <summary>
        /// Sets the three inherited properties from the arguments without validation; Reserved is
        /// stored as given.
        /// </summary>
        public SetTelbezoConfigurationRequest(
                Boolean enabled
                , Oui telbezoOui
                , Byte reserved
                )
            : this()
        {
            Enabled = enabled;
            TelbezoOui = telbezoOui;
            Reserved = reserved;
        }
        UInt16 IMessagePart.MessageID { get { return (0x00ed); } }
        
        /// <summary>
        /// Same pattern as the SIP parameters request: TrySend returns the wrapped result without
        /// calling ThrowErrorExceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// No check is made in the constructor, unlike the SIP parameters request, because the
            /// response has no field to compare against the request.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new SetTelbezoConfigurationRequest Request
            {
                get
                {
                    return (SetTelbezoConfigurationRequest)base.Request;
                }
            }

            public new SetTelbezoConfigurationResponse Response
            {
                get
                {
                    return (SetTelbezoConfigurationResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads differ only in the timeout they pass to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Null returns false; all three fields are inherited, so the base does the comparison.
        /// </summary>
        public Boolean Equals(SetTelbezoConfigurationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }        
        
        /// <summary>
        /// Packing, unpacking and byte length are those of the get response base, with nothing
        /// added.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer); 
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader); 
        }
        
        public override Int32 GetByteLength()
        {
            Int32 result = base.GetByteLength();
            return result;
        }
        
        /// <summary>
        /// TelbezoOui is copied through its own Clone so the copy does not share that object with this
        /// instance; the other two fields are plain values.
        /// </summary>
        public SetTelbezoConfigurationRequest Clone()
        {
            SetTelbezoConfigurationRequest clone = new SetTelbezoConfigurationRequest();
            clone.Enabled = Enabled;
            clone.TelbezoOui = TelbezoOui.Clone();
            clone.Reserved = Reserved;
            return clone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Builds the get response 0x00ec with the same Enabled and Reserved values and a separate
        /// TelbezoOui copy.
        /// </summary>
        public GetTelbezoConfigurationResponse ToGetResponse()
        {
            GetTelbezoConfigurationResponse result = new GetTelbezoConfigurationResponse();
            result.Enabled = Enabled;
            result.TelbezoOui = TelbezoOui.Clone();
            result.Reserved = Reserved;
            return result;
        }
    }
}
