using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures 
{
    #region Description
    /// <summary>
    /// TELBEZO extended multicast VLAN control
    /// </summary>
    #endregion
    public abstract class TelbezoMulticastControlBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastControlBase>
    {
        #region Fields
        /// <summary>
        /// Action and Type are both one byte each and appear in this order at the start of the
        /// packed form.
        /// </summary>
        private TelbezoMulticastControlAction action;
        /// <summary>
        /// Type is the classifier that picks the subclass; Action is carried through unchanged.
        /// </summary>
        private TelbezoMulticastControlType type;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a new TelbezoMulticastControlBase structure
        /// </summary>
        public TelbezoMulticastControlBase()
        {
            action = TelbezoMulticastControlAction.Delete;
            // GdaMacOnly is the default, and a Type byte of 0 unpacks as the GdaMacOnly variant.
            type = TelbezoMulticastControlType.GdaMacOnly;
        }
        #endregion

        /// <summary>
        /// Unpacks the classified fields
        /// </summary>
        /// <param name="reader">Reader from which to get the data</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Clones the current part of this structure
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Returns the current length of the variable portion of this structure
        /// </summary>
        /// <returns>Current length of the variable portion of this structure</returns>
        protected abstract int GetSpecificByteLength();

        #region Common Properties
        /// <summary>
        /// Get/Set Action
        /// </summary>
        public TelbezoMulticastControlAction Action
        {
            get
            {
                return action;
            }
            set
            {
                // No event is raised when the value does not change.
                if (value == Action)
                {
                    return;
                }
                action = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Action"));
            }
        }

        /// <summary>
        /// Get/Set Type
        /// </summary>
        public virtual TelbezoMulticastControlType Type
        {
            get
            {
                return type;
            }
            set
            {
                if (value == Type)
                {
                    return;
                }
                type = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoMulticastControlBases are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastControlBase being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastControlBases have the same content</returns>
        public virtual bool Equals(TelbezoMulticastControlBase other)
        {
            if (other == null)
            {
                return false;
            }
            if (!Action.Equals(other.Action))
            {
                return false;
            }
            // This compares only the common header; subclasses also check the runtime type and
            // their own payload.
            if (!((object)Type).Equals((object)other.Type))
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Unpacks the TELBEZO extended multicast VLAN control from the provided BinaryReader
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            // The two header bytes are read before the classified fields, which start right after
            // them.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the common fields from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The order Action then Type must match Pack; swapping the two reads would
                // misclassify every message.
                Action = (TelbezoMulticastControlAction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Action");
            }
            try
            {
                // Type is set through the virtual property, so a fixed-type subclass may reject a
                // mismatching byte here.
                Type = (TelbezoMulticastControlType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Type");
            }
        }

        /// <summary>
        /// Unpacks the TelbezoMulticastControlBase from the provided BinaryReader. The implementation class of the object returned will be based on the value of the classifier field.
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <returns>The unpacked TelbezoMulticastControlBase</returns>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack of a TelbezoMulticastControlBase fails</exception>
        public static TelbezoMulticastControlBase StaticUnpack(BinaryReader reader)
        {
            // Action is read first, then Type, and both are handed to the chosen subclass, whose
            // classified unpack starts after these two bytes.
            TelbezoMulticastControlAction action = TelbezoMulticastControlAction.Delete;
            try
            {
                action = (TelbezoMulticastControlAction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Action");
            }
            TelbezoMulticastControlType type = TelbezoMulticastControlType.GdaMacOnly;
            try
            {
                type = (TelbezoMulticastControlType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Type");
            }

            // A raw byte of 0 is compared numerically and maps to the GdaMacOnly variant.
            if ((byte)type == 0)
            {
                TelbezoMulticastControlGdaMacOnly result = new TelbezoMulticastControlGdaMacOnly();
                result.Action = action;
                result.Type = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (type == TelbezoMulticastControlType.GdaMacPlusVlanID)
            {
                TelbezoMulticastControlGdaMacPlusVlanID result = new TelbezoMulticastControlGdaMacPlusVlanID();
                result.Action = action;
                result.Type = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (type == TelbezoMulticastControlType.GdaMacPlusIPSA)
            {
                TelbezoMulticastControlGdaMacPlusIPSA result = new TelbezoMulticastControlGdaMacPlusIPSA();
                result.Action = action;
                result.Type = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (type == TelbezoMulticastControlType.GdaIPPlusMcastVlanID)
            {
                TelbezoMulticastControlGdaIPPlusMcastVlanID result = new TelbezoMulticastControlGdaIPPlusMcastVlanID();
                result.Action = action;
                result.Type = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (type == TelbezoMulticastControlType.GdaIPv6PlusMcastVlanID)
            {
                TelbezoMulticastControlGdaIPv6PlusMcastVlanID result = new TelbezoMulticastControlGdaIPv6PlusMcastVlanID();
                result.Action = action;
                result.Type = type;
                result.UnpackClassifiedFields(reader);
                return result;
            }

            // Any other Type still unpacks, and the remaining bytes are kept raw so the message
            // can be packed back out.
            TelbezoMulticastControlUnknown unknownResult = new TelbezoMulticastControlUnknown();
            unknownResult.Action = action;
            unknownResult.Type = type;
            unknownResult.UnpackClassifiedFields(reader);
            return unknownResult;
        }

        #region IPackable Members
        /// <summary>
        /// Packs this structure into the provided writer.
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order Action then Type must mirror the unpack order.
            writer.Write((byte)Action);
            writer.Write((byte)Type);
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Returns the length of the common fields of this structure.
        /// </summary>
        /// <returns>Length of the common fields of this structure.</returns>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length++;
            // Two bytes, one each for Action and Type.
            length++;
            return length;
        }
        /// <summary>
        /// Get the number of bytes in the serialized form of this structure.
        /// This method should always return the number of bytes written by Pack.
        /// This value must be calculated, not polled from a cached value to ensure accuracy.
        /// </summary>
        /// <returns>Length of the serialized form of this structure.</returns>
        public int GetByteLength()
        {
            // The total is recomputed on every call; for example, an Unknown with 5 raw bytes
            // gives 2 + 5 = 7 bytes.
            int length = GetCommonByteLength() + GetSpecificByteLength();
            return length;
        }
        #endregion
    }
}
