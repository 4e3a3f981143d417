/*
 * Represents the Get Multicast SLA (for Shared VLAN) reply. It inherits Target and the seven SLA
 * values from SetMulticastSlaForSharedVlanRequestBase and appends one Boolean, Enabled. Pack,
 * Unpack and GetByteLength each run the base first and then handle Enabled, so Enabled is the last
 * byte and the length is the base's 32 plus 1. ToSetRequest copies every inherited value but not
 * Enabled.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetMulticastSlaForSharedVlanResponse : SetMulticastSlaForSharedVlanRequestBase, IMessageResponse, IEquatable<GetMulticastSlaForSharedVlanResponse>
    {
        /// <summary>
        /// The base's Equals, Pack, Unpack and GetByteLength do not include this field, so each
        /// override here adds it after calling the base.
        /// </summary>
        private Boolean enabled;

        public GetMulticastSlaForSharedVlanResponse() : base()
        {
            this.enabled = false;
        }

        public Boolean Enabled
        {
            get { return this.enabled; }
            
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change,
                // including during Unpack.
                if (value == this.Enabled) { return; }
                this.enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        #region IMessagePart methods

        UInt16 IMessagePart.MessageID
        {
            get { return 0x78; }
        }

        #endregion

        #region IEquatable Members

        public bool Equals(GetMulticastSlaForSharedVlanResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison covers Target and the seven SLA values; Enabled is compared here
            // as well.
            return
                base.Equals(other) &&
                this.Enabled.Equals(other.Enabled);
        }

        #endregion

        #region Data Serialization Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // BinaryWriter writes a Boolean as one byte, which is the 1 that GetByteLength adds.
            writer.Write(this.Enabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

            // Any read failure, such as the stream ending before this byte, becomes a
            // MessageUnpackException naming Enabled. The inherited fields have already been set by
            // then.
            try
            {
                this.Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }

        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            byteLength += 1;
            return byteLength;
        }
        #endregion

        #region IResponse methods

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a fresh object and copies all nine values: Target through Target.Clone() and the
        /// rest by value.
        /// </summary>
        public new GetMulticastSlaForSharedVlanResponse Clone()
        {
            GetMulticastSlaForSharedVlanResponse clone = new GetMulticastSlaForSharedVlanResponse();
            
            clone.Target = this.Target.Clone();
            clone.MinBw = this.MinBw;
            clone.MaxBw = this.MaxBw;
            clone.Delay = this.Delay;
            clone.MaxBurst = this.MaxBurst;
            clone.TdmRate = this.TdmRate;
            clone.TdmGrantLen = this.TdmGrantLen;
            clone.Reserved = this.Reserved;
            clone.Enabled = this.Enabled;

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// Enabled is left out. The Set request receives a Target copy and the seven SLA values.
        /// </summary>
        public new SetMulticastSlaForSharedVlanRequest ToSetRequest()
        {
            SetMulticastSlaForSharedVlanRequest result =
                new SetMulticastSlaForSharedVlanRequest();

            result.Target = this.Target.Clone();
            result.MinBw = this.MinBw;
            result.MaxBw = this.MaxBw;
            result.Delay = this.Delay;
            result.MaxBurst = this.MaxBurst;
            result.TdmRate = this.TdmRate;
            result.TdmGrantLen = this.TdmGrantLen;
            result.Reserved = this.Reserved;

            return result;
        }
   }
}
