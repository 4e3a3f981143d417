using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures 
{
    #region Description
    /// <summary>
    /// TELBEZO extended multicast VLAN provisioning
    /// </summary>
    #endregion
    public abstract class TelbezoMulticastVlanProv : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoMulticastVlanProv>
    {
        #region Fields
        /// <summary>
        /// Classifier that selects the concrete subclass; it is always the first byte of the packed
        /// form.
        /// </summary>
        private TelbezoMulticastVlanOperation operation;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a new TelbezoMulticastVlanProv structure
        /// </summary>
        public TelbezoMulticastVlanProv()
        {
            // Delete is the default here, and in StaticUnpack a byte of 0 is treated as the Delete
            // variant, so the default and the zero classifier line up.
            operation = TelbezoMulticastVlanOperation.Delete;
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
        /// Get/Set operation
        /// </summary>
        public virtual TelbezoMulticastVlanOperation Operation
        {
            get
            {
                return operation;
            }
            set
            {
                // Setting an equal value raises no PropertyChanged event.
                if (value == Operation)
                {
                    return;
                }
                operation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Operation"));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoMulticastVlanProvs are the same
        /// </summary>
        /// <param name="other">TelbezoMulticastVlanProv being compared to current instance</param>
        /// <returns>True if the TelbezoMulticastVlanProvs have the same content</returns>
        public virtual bool Equals(TelbezoMulticastVlanProv other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the classifier is compared here; subclasses add their own fields and also check
            // the runtime type.
            if (!((object)Operation).Equals((object)other.Operation))
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Unpacks the TELBEZO extended multicast VLAN provisioning from the provided BinaryReader
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            // The common fields must be read first because they consume the leading classifier
            // byte that the classified fields follow.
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
                // This assigns through the virtual Operation property, so a fixed-classifier
                // subclass throws here if the byte does not match its own classifier; the throw
                // surfaces as a MessageUnpackException for "Operation".
                Operation = (TelbezoMulticastVlanOperation)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Operation");
            }
        }

        /// <summary>
        /// Unpacks the TelbezoMulticastVlanProv from the provided BinaryReader. The implementation class of the object returned will be based on the value of the classifier field.
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <returns>The unpacked TelbezoMulticastVlanProv</returns>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack of a TelbezoMulticastVlanProv fails</exception>
        public static TelbezoMulticastVlanProv StaticUnpack(BinaryReader reader)
        {
            // This byte is read once and then handed to the chosen subclass, so
            // UnpackClassifiedFields starts right after the classifier and must not read it again.
            TelbezoMulticastVlanOperation operation = TelbezoMulticastVlanOperation.Delete;
            try
            {
                operation = (TelbezoMulticastVlanOperation)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Operation");
            }

            // A raw byte of 0 is compared numerically and maps to the Delete variant.
            if ((byte)operation == 0)
            {
                TelbezoMulticastVlanProvDelete result = new TelbezoMulticastVlanProvDelete();
                result.Operation = operation;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (operation == TelbezoMulticastVlanOperation.Add)
            {
                TelbezoMulticastVlanProvAdd result = new TelbezoMulticastVlanProvAdd();
                result.Operation = operation;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (operation == TelbezoMulticastVlanOperation.Clear)
            {
                TelbezoMulticastVlanProvClear result = new TelbezoMulticastVlanProvClear();
                result.Operation = operation;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (operation == TelbezoMulticastVlanOperation.List)
            {
                TelbezoMulticastVlanProvGet result = new TelbezoMulticastVlanProvGet();
                result.Operation = operation;
                result.UnpackClassifiedFields(reader);
                return result;
            }

            // Any classifier not matched above falls through to the Unknown variant rather than
            // failing, so unrecognised operations still unpack.
            TelbezoMulticastVlanProvUnknown unknownResult = new TelbezoMulticastVlanProvUnknown();
            unknownResult.Operation = operation;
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
            // Only the one-byte classifier is written here; subclasses call this first and then
            // append their own fields.
            writer.Write((byte)Operation);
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
            // One byte for Operation, matching the single byte written by Pack.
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
            // The total is recomputed on every call; for example, a Get holding 3 VLAN tags gives
            // 1 + 2*3 = 7 bytes.
            int length = GetCommonByteLength() + GetSpecificByteLength();
            return length;
        }
        #endregion
    }
}
