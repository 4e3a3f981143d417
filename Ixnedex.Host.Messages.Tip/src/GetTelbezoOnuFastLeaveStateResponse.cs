/*
 * Defines the reply to message 425: the ONU's MAC address followed by its fast-leave state. Pack
 * and Unpack handle the two fields in the same fixed order, for a 7-byte body, and Equals and
 * Clone cover both fields. The request's SendResult compares this TargetOnu with the one that was
 * sent.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{

    public sealed class GetTelbezoOnuFastLeaveStateResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoOnuFastLeaveStateResponse>
    {
        #region Construction
        public GetTelbezoOnuFastLeaveStateResponse()
        {
            _targetOnu = new MacAddress();
            // Disable is the value reported when a response is built but never unpacked.
            _fastLeaveEnabled = TelbezoOnuFastLeaveState.Disable;

        }

        private MacAddress _targetOnu;
        private TelbezoOnuFastLeaveState _fastLeaveEnabled;
        #endregion

        #region Properties
        public MacAddress TargetOnu
        {
            get { return _targetOnu; }
            set 
            {
                if (value == null) { throw new ArgumentNullException(); }
                _targetOnu = value;
            }
        }

        /// <summary>
        /// No validation takes place here, so any value read from the wire is stored even if it
        /// matches no named member of the enum.
        /// </summary>
        public TelbezoOnuFastLeaveState FastLeaveEnabled
        {
            get { return _fastLeaveEnabled; }
            set 
            {
                _fastLeaveEnabled = value;
            }
        }
        #endregion

        ushort IMessagePart.MessageID { get { return 425; } }

        #region IEquatable<GetTelbezoOnuFastLeaveStateResponse> Members
        public bool Equals(GetTelbezoOnuFastLeaveStateResponse other)
        {
            if (other == null) return false;
            return 
                this.TargetOnu.Equals(other.TargetOnu) && 
                this.FastLeaveEnabled.Equals(other.FastLeaveEnabled);
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The layout is the 6-byte MAC first, then the state as a single byte, so the enum must
        /// fit in a byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            writer.Write((byte)FastLeaveEnabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetOnu.Unpack(reader);
            // The raw byte is cast straight to the enum; the value is not checked against the
            // defined members.
            FastLeaveEnabled = (TelbezoOnuFastLeaveState)reader.ReadByte();
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// 6 + 1 = 7 bytes, matching the two writes in Pack.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 6;   // TargetOnu
            ret += 1;   // FastLeaveEnabled
            return ret;
        }

        #endregion

        #region ICloneable Members
        public GetTelbezoOnuFastLeaveStateResponse Clone()
        {
            GetTelbezoOnuFastLeaveStateResponse ret = new GetTelbezoOnuFastLeaveStateResponse();
            // A deep copy of the address; the enum field is a value type, so assigning it already
            // gives an independent copy.
            ret.TargetOnu = TargetOnu.Clone();
            ret.FastLeaveEnabled = FastLeaveEnabled;
            return ret;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }   
        #endregion

    }
}
