using System;
using System.IO;


using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message to request the status of an ethernet/GE port on an ONU.
    /// </summary>
    public class GetTelbezoEthernetPortStatusRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoEthernetPortStatusRequest>
    {
        #region Local Variables

        /// <summary>
        /// Identifies the ONU port being queried; also serves as the ID field checked against the
        /// response.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;

        #endregion

        #region Initialization

        /// <summary>
        /// Creates a new message object
        /// </summary>
        public GetTelbezoEthernetPortStatusRequest()
            : base()
        {
            // Default label so TargetPort is never null; the setter rejects null after this.
            this.targetPort = new TelbezoOnuPortLabel21();

        }

		/// <summary>
		/// Creates a new message object
		/// </summary> 
		public GetTelbezoEthernetPortStatusRequest(TelbezoOnuPortLabelBase targetPort) : this()
		{
			TargetPort = targetPort;
		}

        #endregion


        #region Properties

        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Equal values return before PropertyChanged is raised; the null check only runs
                // for values that differ.
                if (value == TargetPort)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }


        #endregion


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Same ID as the response message; request and response are told apart by direction,
            // not by ID.
            get { return 0x131; }
        }

        #endregion


        #region Sending

        /// <summary>
        /// Sends the message, returning full status such as whether or not the
        /// message was received successfully, and the status of the response.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied for each send so that earlier results are never
            // reused or overwritten.
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse()));
        }

        /// <summary>
        /// Sends the message and throws an exception if a non-success response code
        /// is returned.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // Throws on any non-success result after the mismatch check in SendResult has already
            // run.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message with a custom timeout, returning full status such as whether or not the
        /// message was received successfully, and the status of the response.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse(), timeout));
        }

        /// <summary>
        /// Sends the message with a custom timeout and throws an exception if a non-success response code
        /// is returned.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message with a custom timeout, returning full status such as whether or not the
        /// message was received successfully, and the status of the response.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message with a custom timeout and throws an exception if a non-success response code
        /// is returned.
        /// </summary>
        /// <param name="olt">OLT communication object to send with.</param>
        /// <returns>SendResult object containing full status information and the obtained response message object</returns>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Send Result Type

        /// <summary>
        /// Subclass of SendMessageResponse containing original Request and obtained Response objects.
        /// </summary>
        new public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a port other than the one requested is rejected, so a
                // stale or crossed reply cannot be read as this port's status. The check is
                // skipped on failure because Response may then be absent.
                if (this.IsSuccess && !(Request.TargetPort.Equals(Response.TargetPort)))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! {0} value was {1}, is now {2}",
                                                                     "TargetPort",
                                                                     Request.TargetPort,
                                                                     Response.TargetPort));

            }

            /// <summary>
            /// Original, sent request.
            /// </summary>
            new public GetTelbezoEthernetPortStatusRequest Request
            {
                get { return (GetTelbezoEthernetPortStatusRequest)base.Request; }
            }

            /// <summary>
            /// Obtained response from OLT.
            /// </summary>
            new public GetTelbezoEthernetPortStatusResponse Response
            {
                get { return (GetTelbezoEthernetPortStatusResponse)base.Response; }
            }

        }

        #endregion

        #region IPackable Members

        public bool Equals(GetTelbezoEthernetPortStatusRequest other)
        {
            if ((Object)other == null)
                return false;

            return this.TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // StaticUnpack creates a new label object from the stream instead of filling the
                // existing one, so the concrete label type can differ from the default.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // The inner failure path is kept so the error names both this field and the part
                // of the label that failed.
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
        }

        #endregion


        #region IHasByteLength Members

        /// <summary>
        /// Length is the label's length alone, matching Pack, which writes only the label.
        /// </summary>
        public virtual int GetByteLength()
        {
            int totalLength = 0;
            totalLength += ((IHasByteLength)this.TargetPort).GetByteLength();
            return totalLength;
        }

        #endregion



        public GetTelbezoEthernetPortStatusRequest Clone()
        {
            GetTelbezoEthernetPortStatusRequest newObj = new GetTelbezoEthernetPortStatusRequest();

            // Deep copy of the label so changing the clone's port never changes this request.
            newObj.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return newObj;
        }



        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
