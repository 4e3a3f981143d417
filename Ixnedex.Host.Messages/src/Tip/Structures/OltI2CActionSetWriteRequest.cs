/*
 * The Write variant of an OLT I2C action request, with Action pinned to Write and a
 * variable-length list of bytes for the device. On the wire the bytes follow a two-byte count
 * written after the base fields, and BytesToWriteCount is always derived from the list rather than
 * stored. Pack, UnpackClassifiedFields and GetSpecificByteLength must agree on that
 * count-then-bytes layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltI2CActionSetWriteRequest
        : OltI2CActionSetBaseRequest, IEquatable<OltI2CActionSetWriteRequest>
    {
        private BoundedList<Byte> bytesToWrite;

        public OltI2CActionSetWriteRequest()
            : base()
        {
            // The list is created here, and any later replacement must keep its MinimumEntries and
            // MaximumEntries.
            bytesToWrite = new BoundedList<Byte>();
            base.Action = OltI2CActionType.Write;
        }
        public OltI2CActionSetWriteRequest(Byte deviceAddress, Byte regAddress, IEnumerable<Byte> bytesToWrite)
            :this()
        {
            DeviceAddress = deviceAddress;
            RegAddress = regAddress;
            // Appends to the list made by this(), after the DeviceAddress and RegAddress setters
            // have run.
            BytesToWrite.AddRange(bytesToWrite);
        }
        public OltI2CActionSetWriteRequest(Byte deviceAddress, Byte regAddress, params Byte[] bytesToWrite)
            :this()
        {
            DeviceAddress = deviceAddress;
            RegAddress = regAddress;
            BytesToWrite.AddRange(bytesToWrite);
        }

        #region Properties

        public UInt16 BytesToWriteCount
        {
            // Cast to UInt16 without a check, so a list of 65536 bytes would report 0.
            get { return (UInt16)BytesToWrite.Count; }
        }

        public BoundedList<Byte> BytesToWrite
        {
            get { return bytesToWrite; }
            set {
                if (value != BytesToWrite)
                {
                    if (value == null)
                        throw new ArgumentNullException();

                    // The bounds must equal those of the current list, so a replacement cannot
                    // change the limits set up in the constructor.
                    if (value.MinimumEntries != bytesToWrite.MinimumEntries ||
                        value.MaximumEntries != bytesToWrite.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    
                    bytesToWrite = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("BytesToWrite"));
                }
            }
        }

        public override OltI2CActionType Action
        {
            get { return base.Action; }
            set { 
            if(value != OltI2CActionType.Write)
                throw new MessageFrameworkOperationException("Classifier value cannot be changed from Write");
            }
        }

        #endregion

        public bool Equals(OltI2CActionSetWriteRequest other)
        {
            if (other == null)
                return false;

            // The lists are compared by their entries through EntriesEqual, in addition to
            // base.Equals.
            return base.Equals(other) &&
                this.BytesToWrite.EntriesEqual(other.BytesToWrite);
        }

        public override bool Equals(OltI2CActionSetBaseRequest other)
        {
            return other != null &&
            typeof( OltI2CActionSetWriteRequest ).IsAssignableFrom( other.GetType() ) &&
            Equals( (OltI2CActionSetWriteRequest) other );
        }

        /// <summary>
        /// For bytes {0xAA, 0xBB} this writes 02 00 (the count, little-endian) and then AA BB, the
        /// four bytes that GetSpecificByteLength also counts.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            writer.Write(BytesToWriteCount);
            for(int i = 0; i < this.BytesToWrite.Count; i++)
                writer.Write( BytesToWrite[i] );
        }

        public OltI2CActionSetWriteRequest CloneSpecific()
        {
            OltI2CActionSetWriteRequest copy = new OltI2CActionSetWriteRequest();
            copy.DeviceAddress = this.DeviceAddress;
            copy.RegAddress = this.RegAddress;
            // Assigning the clone goes through the setter, so the clone's bounds must match those
            // of the new instance's list.
            copy.BytesToWrite = this.BytesToWrite.Clone();
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            int bytePackedSize = 0;
            bytePackedSize += 2 /*BytesToWriteCount*/;
            bytePackedSize += this.BytesToWrite.Count;
            return bytePackedSize;
        }

#pragma warning disable 168
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A count of 0 leaves the list empty; otherwise bytes are read one at a time until the
            // list reaches the count.
            UInt16 byteCount = 0;
            try
            {
                byteCount = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("BytesToWriteCount");
            }

            try
            {
                // Clearing first lets the same instance be unpacked more than once without keeping
                // earlier bytes.
                this.BytesToWrite.Clear();
                while (this.BytesToWrite.Count < byteCount )
                {
                    Byte i = reader.ReadByte();
                    this.BytesToWrite.Add( i );
                }
            }
            catch (Exception ex)
            {
                // If the stream ends early or an Add fails, the list keeps whatever bytes were
                // already added when this exception is thrown.
                throw new MessageUnpackException("BytesToWrite");
            }
        }
#pragma warning restore 168

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
}
