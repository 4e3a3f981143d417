/*
 * Holds the reply to a multicast-mode get: the ONU's MAC address and its multicast switching mode,
 * each raising PropertyChanged when changed. On the wire the address comes first as 6 bytes, then
 * the mode as one byte, 7 bytes in all; Unpack reads them in the same order and names the field
 * that failed. A fresh instance has an empty address and the mode IgmpMldSnooping.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastModeResponseBase : PackableNotifyBase, IEquatable<GetTelbezoMulticastModeResponseBase>
    {
        #region Private Data

        /// <summary>
        /// Set to a new empty MacAddress in the constructor; the setter keeps it from becoming
        /// null.
        /// </summary>
        private MacAddress targetOnu = null;
        private TelbezoOnuMulticastSwitchingMode mode;

        #endregion

        #region Constructors

        public GetTelbezoMulticastModeResponseBase()
        {
            #region Init Var Length Collections and Messages

            targetOnu = new MacAddress();

            #endregion

            #region Init Enums

            // Default mode before any reply is unpacked.
            mode = TelbezoOnuMulticastSwitchingMode.IgmpMldSnooping;

            #endregion
        }

        public GetTelbezoMulticastModeResponseBase(
            MacAddress targetOnu,
            TelbezoOnuMulticastSwitchingMode mode
            )
            : this()
        {
            // Goes through the setters, so a null address throws ArgumentNullException.
            TargetOnu = targetOnu;
            Mode = mode;
        }

        #endregion

        #region Properties

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Unchanged values return early without notification; null is rejected after that
                // check.
                if (value == TargetOnu) return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public TelbezoOnuMulticastSwitchingMode Mode
        {
            get { return mode; }
            set
            {
                // Raises PropertyChanged only when the mode actually changes, including during
                // Unpack.
                if (value == Mode) return;
                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        #endregion

        #region IEquatable Methods

        public bool Equals(GetTelbezoMulticastModeResponseBase other)
        {
            if (other == null)

                return false;

            // Both fields must match; TargetOnu is never null here, so no null check is needed.
            return 
                TargetOnu.Equals(other.TargetOnu) &&
                Mode.Equals(other.Mode);
        }

        #endregion

        #region IPackable Methods

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // Mode is written as a single byte, matching the 1 counted in GetByteLength.
            writer.Write((byte)Mode);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            { TargetOnu.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            { Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte(); }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
        }

        /// <summary>
        /// 6 address bytes plus 1 mode byte give 7.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 6; //Field: TargetOnu MacAddress
            byteLength += 1; //Field: Mode Enum

            return byteLength;
        }

        #endregion
    }

}
