using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A four-byte record: installed state, desired state, then rule ID.
    /// </summary>
    public class FwRuleId : 
        PackableNotifyBase, 
        ICustomType, 
        IEquatable<FwRuleId>,
        ICloneable
    {
        byte installedState;
        byte desiredState;
        UInt16 ruleId;

        /// <summary>
        /// Creates a new FwRuleId with all fields set to their default values.
        /// </summary>
        public FwRuleId()
            : base()
        {
            installedState = (byte)0;
            desiredState = (byte)0;
            ruleId = (UInt16)0;
        }

        /// <summary>
        /// Creates a new FwRuleId with all fields set to the given values.
        /// </summary>
        public FwRuleId(byte installedState, byte desiredState, UInt16 ruleId)
            : this()
        {
            // Set through the properties, so each value that differs from zero raises a change
            // notice.
            InstalledState = installedState;
            DesiredState = desiredState;
            RuleId = ruleId;
        }

        public byte InstalledState
        {
            get
            {
                return installedState;
            }
            set
            {
                // Setting the current value again raises no change notice.
                if (value == InstalledState)
                {
                    return;
                }

                installedState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InstalledState"));
            }

        }

        public byte DesiredState
        {
            get
            {
                return desiredState;
            }
            set
            {
                if (value == DesiredState)
                {
                    return;
                }

                desiredState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DesiredState"));
            }

        }

        public UInt16 RuleId
        {
            get
            {
                return ruleId;
            }
            set
            {
                if (value == RuleId)
                {
                    return;
                }

                ruleId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RuleId"));
            }

        }

        #region IEquatable<FwRuleId> Members

        /// <summary>
        /// Indicates whether this instance of FwRuleId is equal to
        /// another instance of FwRuleId.
        /// </summary>
        /// <param name="other">An instance of FwRuleId to compare with this one.</param>
        /// <returns>Indication of whether the instances are equal.</returns>
        public bool Equals(FwRuleId other)
        {
            if (other == null)
                return false;

            bool result = true;

            // Every field must match; there are no lists to compare.
            result &= InstalledState.Equals(other.InstalledState);
            result &= DesiredState.Equals(other.DesiredState);
            result &= RuleId.Equals(other.RuleId);

            return result;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the message into a sequence of bytes, using a binary writer.
        /// </summary>
        /// <param name="writer">
        ///     A binary writer object to write the resulting byte into.
        /// </param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength: 1 + 1 + 2 bytes.
            writer.Write((byte)InstalledState);
            writer.Write((byte)DesiredState);
            // BinaryWriter writes this little-endian, so the rule ID 0x0102 goes out as 02 01.
            writer.Write((UInt16)RuleId);
        }

        #endregion

        #region ICloneable Members

        public FwRuleId Clone()
        {
            FwRuleId clone = new FwRuleId();
            clone.InstalledState = InstalledState;
            clone.DesiredState = DesiredState;
            clone.RuleId = RuleId;
            return clone;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Always 4 bytes: two single-byte states and a 16-bit rule ID.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 1;
            byteLength += 1;
            byteLength += 2;
            return byteLength;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Unpacks a message from a sequence of bytes, using a binary reader.
        /// </summary>
        /// <param name="reader">
        ///     A binary reader object to read the message's bytes from.
        /// </param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Each field is read in its own try block, so a short stream reports the exact
                // field that failed.
                InstalledState = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InstalledState");
            }

            try
            {
                DesiredState = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DesiredState");
            }

            try
            {
                // Needs two more bytes; a stream that ends after the two state bytes fails here as
                // "RuleId".
                RuleId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RuleId");
            }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
