/*
 * Response for message 452 that carries only the Target label the OLT reports back. Pack writes
 * that label, Unpack replaces it with a newly decoded one, and GetByteLength equals its length.
 * SendResult in the Set request compares this Target with the request's. ToGetRequest produces the
 * Get request for message 451 with the same target.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOpticalMonitoringConfigurationResponse : PackableBase, IMessageResponse, IEquatable<SetOpticalMonitoringConfigurationResponse>
    {
        /// <summary>
        /// Never null: it starts as a TaggedLabelUnknown, and the setter rejects null.
        /// </summary>
        private TaggedLabelBase target;

        public SetOpticalMonitoringConfigurationResponse()
        {
            target = new TaggedLabelUnknown();
        }

        public TaggedLabelBase Target { get { return target; } set { if (value == null) throw new System.ArgumentNullException(); target = value; } }

        #region IMessagePart Members
        ushort IMessagePart.MessageID { get { return 452; } }
        #endregion
        #region IEquatable Members
        /// <summary>
        /// Equality depends on Target alone, through the label's own Equals.
        /// </summary>
        public bool Equals(SetOpticalMonitoringConfigurationResponse other)
        {
            if ((Object)other == null)
                return false;
            return (this.Target.Equals(other.Target));
        }
        #endregion
        #region IBytePackable Members

        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }
        #endregion

        #region Unpack
        /// <summary>
        /// Replaces Target with a new label decoded from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        #endregion

        #endregion
        #region IHasLength Members
        /// <summary>
        /// Matches Pack exactly: the byte count is the Target label's length.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            return len;
        }
        #endregion
        #region ICloneable Members
        public SetOpticalMonitoringConfigurationResponse Clone()
        {
            SetOpticalMonitoringConfigurationResponse clone = new SetOpticalMonitoringConfigurationResponse();
            clone.Target = (TaggedLabelBase)Target.Clone();
            return clone;
        }
        Object ICloneable.Clone() { return Clone(); }
        #endregion
        #region To_Req_Converter
        /// <summary>
        /// Copies only a clone of Target, because the Get request for message 451 has no other
        /// field.
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest ToGetRequest()
        {
            GetOpticalMonitoringConfigurationRequest request = new GetOpticalMonitoringConfigurationRequest();
            request.Target = (TaggedLabelBase)Target.Clone();
            return request;
        }
        #endregion
    }
}
