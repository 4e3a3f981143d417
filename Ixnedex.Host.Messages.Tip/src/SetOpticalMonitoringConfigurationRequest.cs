/*
 * Request for message 452 that carries a Target label and a set of optical monitoring parameters.
 * Pack writes Target and then Param, Unpack reads them back in that order, and GetByteLength sums
 * the same two lengths. Send hands the request to an OltCommunication with a new
 * SetOpticalMonitoringConfigurationResponse, and SendResult checks that the reply names the same
 * Target. Clone and ToGetResponse both copy the two values by cloning.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOpticalMonitoringConfigurationRequest : PackableBase, IMessageRequest, IEquatable<SetOpticalMonitoringConfigurationRequest>
    {
        /// <summary>
        /// Never null: the constructor seeds both fields, and both setters reject null.
        /// </summary>
        private TaggedLabelBase target;
        private OltOpticalMonitoringParams param;

        public SetOpticalMonitoringConfigurationRequest()
        {
            target = new TaggedLabelUnknown();
            param = new OltOpticalMonitoringParams();
        }

        /// <summary>
        /// Runs the default constructor first and then both setters, so a null argument throws
        /// ArgumentNullException and no null is ever stored.
        /// </summary>
        public SetOpticalMonitoringConfigurationRequest(TaggedLabelBase target, OltOpticalMonitoringParams param)
            : this()
        {
            Target = target;
            Param = param;
        }

        public TaggedLabelBase Target { get { return target; } set { if (value == null) throw new System.ArgumentNullException(); target = value; } }
        public OltOpticalMonitoringParams Param { get { return param; } set { if (value == null) throw new System.ArgumentNullException(); param = value; } }

        #region IMessagePart Members
        ushort IMessagePart.MessageID { get { return 452; } }
        #endregion
        #region Send methods
        /// <summary>
        /// Differs from the other overloads only in the timeout. A mismatched reply Target throws
        /// from SendResult's constructor rather than being returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendMessageResponse rsp = olt.Send(this, new SetOpticalMonitoringConfigurationResponse());
            return new SendResult(rsp);
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendMessageResponse rsp = olt.Send(this, new SetOpticalMonitoringConfigurationResponse(), timeout);
            return new SendResult(rsp);
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendMessageResponse rsp = olt.Send(this, new SetOpticalMonitoringConfigurationResponse(), timeoutMs);
            return new SendResult(rsp);
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Compares Target only on success. Param is not compared, because the Set response
                // carries no Param.
                if (base.IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format(@"ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            public new SetOpticalMonitoringConfigurationRequest Request { get { return (SetOpticalMonitoringConfigurationRequest)(object)base.Request; } }
            public new SetOpticalMonitoringConfigurationResponse Response { get { return (SetOpticalMonitoringConfigurationResponse)(object)base.Response; } }
        }
        #endregion
        #region IEquatable Members
        public bool Equals(SetOpticalMonitoringConfigurationRequest other)
        {
            if ((Object)other == null)
                return false;
            // Two requests are equal only when both Target and Param compare equal through their
            // own Equals methods.
            return (this.Target.Equals(other.Target) && this.Param.Equals(other.Param));
        }
        #endregion
        #region IBytePackable Members

        #region Pack
        /// <summary>
        /// The order Target, then Param, defines the wire layout and must match Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }
        #endregion

        #region Unpack
        /// <summary>
        /// Target is replaced with a freshly decoded label, while Param is filled in place on the
        /// existing object. Both must be read in the same order Pack wrote them.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            Param.Unpack(reader);
        }
        #endregion

        #endregion
        #region IHasLength Members
        /// <summary>
        /// Must equal the bytes Pack writes: the Target length plus the Param length.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            len += Param.GetByteLength();
            return len;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Starts from a default instance and overwrites both fields with clones, so the clone
        /// shares neither object with the original.
        /// </summary>
        public SetOpticalMonitoringConfigurationRequest Clone()
        {
            SetOpticalMonitoringConfigurationRequest clone = new SetOpticalMonitoringConfigurationRequest();
            clone.Target = (TaggedLabelBase)Target.Clone();
            clone.Param = Param.Clone();
            return clone;
        }
        Object ICloneable.Clone() { return Clone(); }
        #endregion
        #region To_Rsp_Converter
        /// <summary>
        /// Builds the Get response for message 451 from clones of both values, in the form the Set
        /// descriptor's request converter returns.
        /// </summary>
        public GetOpticalMonitoringConfigurationResponse ToGetResponse()
        {
            GetOpticalMonitoringConfigurationResponse response = new GetOpticalMonitoringConfigurationResponse();
            response.Target = (TaggedLabelBase)Target.Clone();
            response.Param = Param.Clone();
            return response;
        }
        #endregion
    }
}
