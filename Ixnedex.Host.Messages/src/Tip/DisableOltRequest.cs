/*
 * Defines the DisableOlt request, which has no fields and so packs to zero bytes. Each TrySend
 * overload passes this request and a fresh, empty DisableOltResponse to the OLT connection's Send,
 * then wraps the outcome in a SendResult. Each Send overload calls the matching TrySend and then
 * calls ThrowErrorExceptions on the result before returning it. SendResult exposes the request and
 * the response already cast to their DisableOlt types.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class DisableOltRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<DisableOltRequest>
    {
        public DisableOltRequest()
        {
            
        }                       
        
        /// <summary>
        /// The ID is implemented explicitly, so it is reachable only through IMessagePart. It
        /// matches the 0x0009 that DisableOltDescriptor registers and that DisableOltResponse
        /// returns.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0009;
            }
        }               
        
        /// <summary>
        /// The new DisableOltResponse is handed to Send as the object the reply is read into. Send
        /// is called directly on olt, so a null connection throws NullReferenceException.
        /// </summary>
        public DisableOltRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DisableOltResponse()));
        }        
        /// <summary>
        /// Works like TrySend, but the result goes through ThrowErrorExceptions before it is
        /// returned, so a reported error surfaces as an exception.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult res = this.TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }         
        /// <summary>
        /// The timeout overloads differ only in passing the TimeSpan, or the millisecond count, on
        /// to the connection's Send.
        /// </summary>
        public DisableOltRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DisableOltResponse(), timeout));
        }        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = this.TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }         
        public DisableOltRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DisableOltResponse(), timeoutMs));
        }        
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult res = this.TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }         
        /// <summary>
        /// There are no fields to compare, so every non-null DisableOltRequest counts as equal.
        /// </summary>
        public bool Equals(DisableOltRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>
        /// This is zero because Pack writes nothing. It has to be updated together with Pack and
        /// Unpack if fields are ever added.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            
            return size;
        }
        
        /// <summary>
        /// There is no state to copy, so the clone is just a new instance.
        /// </summary>
        public DisableOltRequest Clone()
        {
            DisableOltRequest copy = new DisableOltRequest();
            return copy;
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region Substructures
        
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }
            
            /// <summary>
            /// Hides the base property with a typed view. The cast throws InvalidCastException if
            /// the wrapped result holds a request of another type.
            /// </summary>
            public new DisableOltRequest Request
            {
                get
                {
                    return (DisableOltRequest)base.Request;
                }
            }
            public new DisableOltResponse Response
            {
                get
                {
                    return (DisableOltResponse)base.Response;
                }
            }
        }
        #endregion
    }
}
