using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Base Class Members  Action, DeviceAddress, RegAddress
    /// <summary>
    /// A response to an OltI2CActionSet
    /// </summary>
    public abstract class OltI2CActionSetBaseResponse : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltI2CActionSetBaseResponse>
    {
        /// <summary>
        /// Serves as the classifier: its value in the stream selects which response subclass
        /// StaticUnpack builds.
        /// </summary>
        private OltI2CActionType action;
        private byte deviceAddress;
        private byte regAddress;
        /// <summary>
        /// Construct an instance with all the fields set to their initial values.
        /// </summary>
        public OltI2CActionSetBaseResponse()
        {
            // Zero matches OltI2CActionType.Unknown, as StaticUnpack's default shows.
            action = (OltI2CActionType)0;
            deviceAddress = (byte)(0);
            regAddress = (byte)(0);
        }
        
        /// <summary>
        /// Action - Unknown=0 Read=0x10 Write=0x20
        /// </summary>
        public virtual OltI2CActionType Action
        {
            get { return action; }
            set
            {
                // Unchanged values return early and raise no notification.
                if (value == Action)
                    return;
                action = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Action"));
            }
        }
        
        /// <summary>
        /// Device Address
        /// </summary>
        public byte DeviceAddress
        {
            get { return deviceAddress; }
            set
            {
                if (value == DeviceAddress)
                    return;
                deviceAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeviceAddress"));
            }
        }
        
        /// <summary>
        /// Register Address
        /// </summary>
        public byte RegAddress
        {
            get { return regAddress; }
            set
            {
                if (value == RegAddress)
                    return;
                regAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegAddress"));
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OltI2CActionSetBaseResponse instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public virtual bool Equals(OltI2CActionSetBaseResponse other)
        {
            // Compares only the three common fields; subclass fields are left to subclass
            // overrides.
            if (other == null)
                return false;
            
            return
                Action.Equals(other.Action) &&
                DeviceAddress.Equals(other.DeviceAddress) &&
                RegAddress.Equals(other.RegAddress);
        }
        
        // Pack
        
        /// <summary>
        /// Marshal the contents of the object and place them in mediumwise order in a binary stream, performing
        /// byte stuffing where necessary.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the PackFields method of each of the base classes.
        /// </remarks>
        /// <param name="writer">The BinaryWriter that defines the stream where the message is to be placed</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Action, DeviceAddress, RegAddress, one byte each; UnpackCommonFields
            // and StaticUnpack read the same order.
            writer.Write((byte)Action);
            writer.Write(DeviceAddress);
            writer.Write(RegAddress);
        }
        
        /// <summary>
        /// Marshals the contents of the object from mediumwise order in a binary stream, handling byte stuffing as
        /// required.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the UnpackFields method of each of the base classes.
        /// </remarks>
        /// <param name="reader">The BinaryReader that defines the stream from which the message is to be unpacked</param>
        public override void Unpack(BinaryReader reader)
        {
            // The common fields must come first, because the classified fields follow them in the
            // stream.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }
        
        /// <summary>
        /// Helper function for 'Unpack' to handle common fields of an object.
        /// </summary>
        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            // Each field has its own try block, so a short stream names the first field that could
            // not be read.
            try
            {
                Action = (OltI2CActionType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Action");
            }
            try
            {
                DeviceAddress = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DeviceAddress");
            }
            try
            {
                RegAddress = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RegAddress");
            }
        }
        
        /// <summary>
        /// Create an strongly-typed instance from a byte stream delivered in mediumwise order.
        /// </summary>
        /// <param name="reader">The BinaryReader that defines the stream from which the message is to be unpacked</param>
        /// <returns>the strongly-typed message</returns>
        public static OltI2CActionSetBaseResponse StaticUnpack(System.IO.BinaryReader reader)
        {
            // Reads the same three header bytes as UnpackCommonFields, but into locals, because
            // the subclass to build is not known until Action has been read.
            OltI2CActionType action = OltI2CActionType.Unknown;
            try
            {
                action = (OltI2CActionType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Action");
            }
            byte deviceAddress = 0;
            try
            {
                deviceAddress = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DeviceAddress");
            }
            byte regAddress = 0;
            try
            {
                regAddress = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RegAddress");
            }
            // Read and Write get their own subclasses; any other byte value, including Unknown,
            // falls through to OltI2CActionSetUnknownResponse, so an unrecognised action still
            // parses.
            if (action == OltI2CActionType.Read)
            {
                var result = new OltI2CActionSetReadResponse();
                // The header values are copied before the subclass reads its own fields, so the
                // result carries the action byte exactly as received.
                result.Action = action;
                result.DeviceAddress = deviceAddress;
                result.RegAddress = regAddress;
                // Reads only the bytes that follow the 3-byte header, because the header was
                // already consumed above.
                result.UnpackClassifiedFields(reader);
                return result;
            }
            else if (action == OltI2CActionType.Write)
            {
                var result = new OltI2CActionSetWriteResponse();
                result.Action = action;
                result.DeviceAddress = deviceAddress;
                result.RegAddress = regAddress;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            else
            {
                // The fallback keeps the received action value, so the original code can still be
                // seen on the result.
                var result = new OltI2CActionSetUnknownResponse();
                result.Action = action;
                result.DeviceAddress = deviceAddress;
                result.RegAddress = regAddress;
                result.UnpackClassifiedFields(reader);
                return result;
            }
        }
        
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        
        public abstract object Clone();
        
        // GetByteLength
        
        /// <summary>
        /// Helper function for 'GetByteLength' to handle common fields of an object.
        /// </summary>
        protected int GetCommonByteLength()
        {
            // One byte each for Action, DeviceAddress and RegAddress, 3 in total.
            int length = 0;
            length += 1;
            length += 1;
            length += 1;
            
            return length;
        }
        
        // GetSpecificByteLength
        protected abstract int GetSpecificByteLength();
        
        /// <summary>
        /// Gets the number of bytes required to represent an object of this type when serialized
        /// </summary>
        /// <returns> the number of bytes that will be written to the stream when this object is serialized</returns>
        public int GetByteLength()
        {
            // The total size is the 3 common bytes plus the subclass bytes; for example, a
            // subclass adding 2 bytes gives 5.
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
