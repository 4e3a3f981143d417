/*
 * Request that sets the OLT's WDM mode flag. It reuses the Get WDM Mode response body, so its
 * payload and byte handling come entirely from that base. It adds the message ID 414, send
 * helpers, cloning and conversion. Each TrySend passes itself and a new empty SetWdmModeResponse
 * to the OLT connection and wraps the outcome. Each Send does the same and then throws any errors
 * the result holds.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetWdmModeRequest : GetWdmModeResponseBase, IMessageRequest, IEquatable<SetWdmModeRequest>
    {
        #region Constructor

        public SetWdmModeRequest()
            :base()
        {
        }
        public SetWdmModeRequest(
            bool wdmModeEnabled
            )
            : this()
        {
            this.WdmModeEnabled = wdmModeEnabled;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Must match the ID 414 given in SetWdmModeDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 414; }
        }

        #endregion

        #region Sends
        /// <summary>
        /// Does not throw on reported errors; callers inspect the returned SendResult. The new
        /// SetWdmModeResponse is handed to the connection together with this request.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this,
                   new SetWdmModeResponse())
                   );
        }

        /// <summary>
        /// Wraps TrySend and then calls ThrowErrorExceptions, so an error in the result comes out
        /// as an exception instead of a returned status.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Same as TrySend(olt) but passes the timeout to the connection; the Int32 overload below
        /// takes it in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                new SetWdmModeResponse(),
                timeout)
                );
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this,
                new SetWdmModeResponse(),
                timeoutMs)
                );
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// Narrows the base Request and Response to this message's types with new-hiding
        /// properties; the casts throw InvalidCastException if the base holds an object of another
        /// type.
        /// </summary>
        public class SendResult : SendMessageResponse 
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }


            public new SetWdmModeRequest Request
            {
                get { return (SetWdmModeRequest)base.Request; }
            }

            public new SetWdmModeResponse Response
            {
                get { return (SetWdmModeResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<SetWdmModeRequest>members
        /// <summary>
        /// Indicates whether the current SetWdmModeRequest is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A SetWdmModeRequest to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetWdmModeRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the base fields are compared, since this class declares none of its own.
            return base.Equals(other);
        }
        #endregion

        #region Byte Handling
        /// <summary>
        /// Pure delegation keeps the wire layout identical to the Get response body.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members
      
        /// <summary>
        /// Builds a new request and copies WdmModeEnabled across through its property.
        /// </summary>
        public SetWdmModeRequest Clone()
        {
            SetWdmModeRequest retval = new SetWdmModeRequest();
            retval.WdmModeEnabled = this.WdmModeEnabled;
            return retval;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Message Structure Members

        /// <summary>
        /// Generates and returns a new GetWdmModeResponse corresponding the information contained in this message.
        /// </summary>
        /// <returns>The corresponding GetWdmModeResponse message.</returns>
        public GetWdmModeResponse ToGetResponse()
        {
            // Carries the same flag; SetWdmModeDescriptor's request converter calls this method.
            GetWdmModeResponse retval = new GetWdmModeResponse();
            retval.WdmModeEnabled = WdmModeEnabled;
            return retval;
        }

        #endregion
    }
}
