/*
 * Holds the reply to message 137: the ONU plus its IGMP snooping settings, all stored in the base
 * class. Pack, Unpack and GetByteLength defer to that base. Clone copies every setting into a new
 * response. ToSetRequest turns the values that were read into a Set request, so they can be
 * changed and written back.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetIgmpSnoopingParametersResponse
      : GetIgmpSnoopingParametersResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetIgmpSnoopingParametersResponse>
    {
        /// <summary>
        /// The ID 137 matches the ID of GetIgmpSnoopingParametersRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)137;
            }
        }

        /// <summary>
        /// A null argument gives false. Otherwise equality follows the base comparison.
        /// </summary>
        public bool Equals(GetIgmpSnoopingParametersResponse other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int num = base.GetByteLength();
            return num;
        }

        /// <summary>
        /// Onu and PortCfg are copied with their own Clone methods. The counts, modes and Has flags
        /// are copied by value.
        /// </summary>
        public GetIgmpSnoopingParametersResponse Clone()
        {
            return new GetIgmpSnoopingParametersResponse()
            {
                Onu = this.Onu.Clone(),
                RobustnessCount = this.RobustnessCount,
                LastMemberQueryCount = this.LastMemberQueryCount,
                PortCfg = this.PortCfg.Clone(),
                FwdMode = this.FwdMode,
                HasFwdMode = this.HasFwdMode,
                SnoopMode = this.SnoopMode,
                HasSnoopMode = this.HasSnoopMode
            };
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Onu and PortCfg are cloned, so the new request can be changed without touching this
        /// response. The counts and modes are copied as they are.
        /// </summary>
        public SetIgmpSnoopingParametersRequest ToSetRequest()
        {
            return new SetIgmpSnoopingParametersRequest()
            {
                Onu = this.Onu.Clone(),
                RobustnessCount = this.RobustnessCount,
                LastMemberQueryCount = this.LastMemberQueryCount,
                PortCfg = this.PortCfg.Clone(),
                FwdMode = this.FwdMode,
                SnoopMode = this.SnoopMode
            };
        }

        public GetIgmpSnoopingParametersResponse()
        {
        }
    }
}
