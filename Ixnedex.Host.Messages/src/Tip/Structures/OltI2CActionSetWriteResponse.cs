/*
 * Represents one I2C write entry: a subclass of OltI2CActionSetBaseResponse whose Action is pinned
 * to Write and which adds a length-prefixed list of bytes to write. Inherited data, including
 * DeviceAddress and RegAddress, is left to the base type. This class only packs, measures and
 * unpacks its own count and byte list, through the GetSpecificByteLength and
 * UnpackClassifiedFields overrides. The descriptor classes expose the count as read-only and tie
 * it to the list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltI2CActionSetWriteResponse
        : OltI2CActionSetBaseResponse
        , IEquatable<OltI2CActionSetWriteResponse>
    {
        /// <summary>
        /// Created with BoundedList's parameterless constructor; the setter then requires any
        /// replacement list to have the same bounds.
        /// </summary>
        private BoundedList<Byte> bytesToWrite;
        
        public OltI2CActionSetWriteResponse()
            : base()
        {
            bytesToWrite = new BoundedList<Byte>();
            // Assigned through base.Action, so it reaches the base setter directly; the override
            // below only rejects values other than Write and stores nothing.
            base.Action = OltI2CActionType.Write;
        }
        
        /// <summary>
        /// Appends to the list created by the default constructor, so its bounds are kept.
        /// </summary>
        public OltI2CActionSetWriteResponse(Byte deviceAddress, Byte regAddress, IEnumerable<Byte> bytesToWrite)
            : this()
        {
            this.DeviceAddress = deviceAddress;
            this.RegAddress = regAddress;
            this.BytesToWrite.AddRange(bytesToWrite);
        }
        
        public OltI2CActionSetWriteResponse(Byte deviceAddress, Byte regAddress, params Byte[] bytesToWrite)
            : this()
        {
            this.DeviceAddress = deviceAddress;
            this.RegAddress = regAddress;
            this.BytesToWrite.AddRange(bytesToWrite);
        }
        
        /// <summary>
        /// Derived from the list size and cast to UInt16 because the count is written as two bytes.
        /// </summary>
        public UInt16 BytesToWriteCount
        {
            get
            {
                return (UInt16)this.BytesToWrite.Count;
            }
        }
        
        public BoundedList<Byte> BytesToWrite
        {
            get
            {
                return bytesToWrite;
            }
            set
            {
                if (value == this.BytesToWrite)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != bytesToWrite.MinimumEntries || value.MaximumEntries != bytesToWrite.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                bytesToWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BytesToWrite"));
            }
        }

        public override OltI2CActionType Action
        {
            get
            {
                return base.Action;
            }
            set
            {
                // Write is already the value, so assigning it changes nothing; any other value
                // throws, so the object's type and its Action cannot disagree.
                if (value != OltI2CActionType.Write)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Write");
            }
        }
        
        public bool Equals(OltI2CActionSetWriteResponse other)
        {
            if (other == null) return false;

            // base.Equals handles the inherited part; the byte lists are compared entry by entry
            // with EntriesEqual.
            return 
                base.Equals(other) 
                
                && this.BytesToWrite.EntriesEqual(other.BytesToWrite)
                
                ;
        }
        
        /// <summary>
        /// Overrides the base-typed Equals so that a comparison through a base reference still
        /// includes BytesToWrite; an argument that is not this class or a subclass gives false.
        /// </summary>
        public override bool Equals(OltI2CActionSetBaseResponse other)
        {
            return other != null && typeof(OltI2CActionSetWriteResponse).IsAssignableFrom(other.GetType()) && Equals((OltI2CActionSetWriteResponse)(other));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // After the inherited part come the UInt16 count (little-endian) and the raw bytes;
            // e.g. bytes {0xAA, 0xBB} add 02 00 AA BB.
            base.Pack(writer);
                        writer.Write(this.BytesToWriteCount);
            for (int i = 0; i < this.BytesToWrite.Count; i++)
                writer.Write(this.BytesToWrite[i]);
            
        }
        
        /// <summary>
        /// Copies both addresses through their setters and clones the list so no list is shared;
        /// Action needs no copying because the constructor already sets it to Write.
        /// </summary>
        public OltI2CActionSetWriteResponse CloneSpecific()
        {
            var retVal = new OltI2CActionSetWriteResponse();
                retVal.DeviceAddress = this.DeviceAddress;
                retVal.RegAddress = this.RegAddress;
                retVal.BytesToWrite = this.BytesToWrite.Clone();
                        return retVal;
        }
        
        /// <summary>
        /// Covers only this class's fields: 2 bytes for the count plus one per byte, e.g. 3 bytes
        /// to write give 5.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var retVal = 0;
                                    retVal += 2; // BytesToWriteCount
            retVal += this.BytesToWrite.Count * 1;
                        return retVal;
        }
        
        /// <summary>
        /// Reads the two-byte count, clears the list, then reads single bytes until the list holds
        /// that many; a count of zero leaves the list empty. A failure on the count or on any byte
        /// is rethrown as a MessageUnpackException naming that field.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
                                UInt16 bytesToWriteCount = 0;
            try { bytesToWriteCount = reader.ReadUInt16(); }
             catch (Exception) { throw new MessageUnpackException("BytesToWriteCount"); }
                                {
                try
                {
                    this.BytesToWrite.Clear();
                    while (this.BytesToWrite.Count < bytesToWriteCount)
                    {
                        var val = reader.ReadByte();
                        this.BytesToWrite.Add(val);
                    }
                }
                 catch (Exception) { throw new MessageUnpackException("BytesToWrite"); }
            }
                        
        }
        
        #region ICloneable Support
        /// <summary>
        /// Overrides the base Clone to return the typed copy from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion
    }

    internal class OltI2CActionSetWriteResponseDescriptor : StructureDescriptor<OltI2CActionSetWriteResponse>
    {
        public OltI2CActionSetWriteResponseDescriptor()
            : base(
                "OltI2CActionSetWriteResponse",
                "OLT I2 C Action Set Write Response",
                "A single I2C write operation",
                Categories.OltLowLevel,
                null
            )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                            return new IFieldDescriptor[] {
                    new OltI2CActionSetWriteResponse_BytesToWriteCountFieldDescriptor(),
                    new OltI2CActionSetWriteResponse_BytesToWriteFieldDescriptor(),
                                };
        }
    }

    /// <summary>
    /// Read-only: the count follows BytesToWrite, so no SetValue is given.
    /// </summary>
    internal class OltI2CActionSetWriteResponse_BytesToWriteCountFieldDescriptor : FieldDescriptor<UInt16, OltI2CActionSetWriteResponse>
    {
        public OltI2CActionSetWriteResponse_BytesToWriteCountFieldDescriptor()
            : base(
                "BytesToWriteCount",
                "Bytes To Write Count",
                "Number of elements in Bytes To Write"
            )
        {
        }

        public override bool CanSetValue { get { return false; } }

        public override UInt16 GetValue(OltI2CActionSetWriteResponse parent) { return parent.BytesToWriteCount; }
    }

    internal class OltI2CActionSetWriteResponse_BytesToWriteFieldDescriptor : FieldDescriptor<BoundedList<Byte>, OltI2CActionSetWriteResponse>
    {
        public OltI2CActionSetWriteResponse_BytesToWriteFieldDescriptor()
            : base(
                "BytesToWrite",
                "Bytes To Write",
                "A list of bytes to write to the device (write request only)"
            )
        {
        }

        /// <summary>
        /// Links the list to its count descriptor; both bound arguments are null here, unlike the 2
        /// used for the bandwidth lists.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Byte>(null,null,new OltI2CActionSetWriteResponse_BytesToWriteCountFieldDescriptor()); }

        public override BoundedList<Byte> GetValue(OltI2CActionSetWriteResponse parent) { return parent.BytesToWrite; }
        public override void SetValue(OltI2CActionSetWriteResponse parent, BoundedList<Byte> value) { parent.BytesToWrite = value; }
    }
}
