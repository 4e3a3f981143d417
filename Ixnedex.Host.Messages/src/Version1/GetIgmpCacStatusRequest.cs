/*
 * Builds the IGMP CAC status request, which has no payload: packing writes nothing, the byte
 * length is zero and any two non-null instances compare equal. The send methods come in three
 * timeout variants. Each Try form hands the connection this request together with a fresh empty
 * response object and wraps the outcome in the nested SendResult. Each Send form calls its Try
 * form and then throws if the result carries an error.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Utilities;




namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetIgmpCacStatusRequest :
        PackableNotifyBase,
        IMessageRequest,
        IEquatable<GetIgmpCacStatusRequest>
    {
        public GetIgmpCacStatusRequest()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x00BE;
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetIgmpCacStatusResponse()));
        }

        /// <summary>
        /// Gives the same outcome as TrySend, except that errors become exceptions through
        /// ThrowErrorExceptions; callers that want to inspect failures use TrySend instead.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult returnValue = TrySend(olt);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetIgmpCacStatusResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult returnValue = TrySend(olt, timeout);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIgmpCacStatusResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult returnValue = TrySend(olt, timeoutMs);
            returnValue.ThrowErrorExceptions();
            return returnValue;
        }

        /// <summary>
        /// With no fields to compare, only a null argument makes two requests unequal.
        /// </summary>
        public bool Equals(GetIgmpCacStatusRequest other)
        {
            if (other == null)
            {
                return false;
            }


            return true;
        }


        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Zero, because Pack writes no bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int returnValue = 0;
            return returnValue;
        }

        public GetIgmpCacStatusRequest Clone()
        {
            GetIgmpCacStatusRequest theClone = new GetIgmpCacStatusRequest();
            return theClone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        
        //Inner type helps provide Request and Response objects strongly typed.
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }
            
            /// <summary>
            /// Hides the base property with a typed view; the cast throws InvalidCastException if
            /// the base holds another type. Response below works the same way.
            /// </summary>
            public new GetIgmpCacStatusRequest Request
            {
                get
                {
                    return (GetIgmpCacStatusRequest)base.Request;
                }
            }
            
            public new GetIgmpCacStatusResponse Response
            {
                get
                {
                    return (GetIgmpCacStatusResponse)base.Response;
                }
            }
        }
    }
}
