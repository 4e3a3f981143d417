using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sets the link-aggregation bitmap for Target. The request reuses the get-response layout, so
    /// it packs exactly as the read reply does.
    /// </summary>
    public class SetOnuLacpConfigurationRequest : GetOnuLacpConfigurationResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuLacpConfigurationRequest>
    {
        public SetOnuLacpConfigurationRequest()
        {
        }
        public SetOnuLacpConfigurationRequest(TaggedLabelBase target, UInt16 bitmap)
            : this()
        {
            this.Target = target;
            this.Bitmap = bitmap;
        }
        #region IMessagePart Members

        /// <summary>
        /// Must match id 245 in SetOnuLacpConfigurationDescriptor and in
        /// SetOnuLacpConfigurationResponse.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 245; } }

        #endregion
        /// <summary>Tries to send the message via the supplied OLT communication object.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse()));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the default timeout</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult res = this.TrySend(olt);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        /// <summary>Tries to send the message via the supplied OLT communication object, with the specified timeout.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeout">the amount of time to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse(), timeout));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object, with the specified timeout.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeout">the amount of time to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the specified timeout</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = this.TrySend(olt, timeout);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        /// <summary>Tries to send the message via the supplied OLT communication object, with the specified timeout in milliseconds.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse(), timeoutMs));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object, with the specified timeout in milliseconds.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the specified timeout</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = this.TrySend(olt, timeoutMs);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Target is the only identifying field. A successful reply for another target
                // throws instead of being accepted.
                if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
            }
            public new SetOnuLacpConfigurationRequest Request { get { return (SetOnuLacpConfigurationRequest)base.Request; } }
            public new SetOnuLacpConfigurationResponse Response { get { return (SetOnuLacpConfigurationResponse)base.Response; } }
        }

        public bool Equals(SetOnuLacpConfigurationRequest other)
        {
            if ((Object)other == null)
                return false;
            return base.Equals((GetOnuLacpConfigurationResponseBase)other);
        }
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

        /// <summary>
        /// Target is cloned and cast back to TaggedLabelBase, so the copy keeps its own label
        /// object.
        /// </summary>
        public SetOnuLacpConfigurationRequest Clone()
        {
            SetOnuLacpConfigurationRequest res = new SetOnuLacpConfigurationRequest();
            res.Target = (TaggedLabelBase)this.Target.Clone();
            res.Bitmap = this.Bitmap;
            return res;
        }

        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Produces the get reply that should follow this write, holding the same Target and
        /// Bitmap.
        /// </summary>
        public GetOnuLacpConfigurationResponse ToGetResponse()
        {
            GetOnuLacpConfigurationResponse res = new GetOnuLacpConfigurationResponse();
            res.Target = (TaggedLabelBase)this.Target.Clone();
            res.Bitmap = this.Bitmap;
            return res;
        }

    }
    /// <summary>
    /// Acknowledgement that only echoes Target. The bitmap is not returned, so the written value is
    /// confirmed only by a later read.
    /// </summary>
    public class SetOnuLacpConfigurationResponse : GetOnuLacpConfigurationRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuLacpConfigurationResponse>
    {
        public SetOnuLacpConfigurationResponse()
        {
        }
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID { get { return 245; } }

        #endregion
        public bool Equals(SetOnuLacpConfigurationResponse other)
        {
            if ((Object)other == null)
                return false;
            return base.Equals((GetOnuLacpConfigurationRequestBase)other);
        }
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

        public SetOnuLacpConfigurationResponse Clone()
        {
            SetOnuLacpConfigurationResponse res = new SetOnuLacpConfigurationResponse();
            res.Target = (TaggedLabelBase)this.Target.Clone();
            return res;
        }

        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Builds a read for the same target, so the applied bitmap can be fetched back.
        /// </summary>
        public GetOnuLacpConfigurationRequest ToGetRequest()
        {
            GetOnuLacpConfigurationRequest res = new GetOnuLacpConfigurationRequest();
            res.Target = (TaggedLabelBase)this.Target.Clone();
            return res;
        }

    }
}
