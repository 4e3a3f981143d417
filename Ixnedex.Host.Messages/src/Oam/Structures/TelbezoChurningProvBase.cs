using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Represent a TELBEZO Churning Prov Base
    /// </summary>
    public abstract class TelbezoChurningProvBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoChurningProvBase>
    {
        /// <summary>
        /// One-byte opcode that selects the concrete subclass; Pack writes it as a byte and both
        /// unpack paths read it as a byte.
        /// </summary>
        private TelbezoChurningOpCode code;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoChurningProvBase" /> class.
        /// </summary>
        public TelbezoChurningProvBase()
            : base()
        {
            code = TelbezoChurningOpCode.NewKeyRequest;
        }

        /// <summary>
        /// Gets or sets the Code field.
        /// </summary>
        public virtual TelbezoChurningOpCode Code
        {
            get { return code; }
            set
            {
                if (value == Code)
                {
                    return;
                }

                code = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Code"));
            }
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.
        /// </param>
        public virtual bool Equals(TelbezoChurningProvBase other)
        {
            if (other == null)
            {
                return false;
            }
            return Code.Equals(other.Code);
        }

        

        /// <summary>
        /// Writes the structure to a binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Code);
        }

        /// <exception cref="MessageUnpackException">If an exception occurs while unpacking 
        /// fields or arrays. MessageUnpackException.FailurePath will contain the path of the 
        /// exception childred to this structure. Exceptions that must be handled are MessageUnpackException, 
        /// EndOfStreamException, and InvalidUnpackException.</exception>
        /// <param name="reader">The reader.</param>
        /// <summary>
        /// Reads a new instance of the structure from the given binary stream.
        /// </summary>
        /// <param name="reader">The input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The code byte is read first, then the subclass fields that follow it on the wire.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <exception cref="MessageUnpackException">If an exception occurs while unpacking 
        /// fields or arrays. MessageUnpackException.FailurePath will contain the path of the 
        /// exception childred to this structure. Exceptions that must be handled are MessageUnpackException, 
        /// EndOfStreamException, and InvalidUnpackException.</exception>
        /// <param name="reader">The reader.</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The setter throws on subclasses when the byte differs from their fixed code; the
                // catch below reports that as a failure in Code.
                Code = (TelbezoChurningOpCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Code");
            }
        }

        /// <summary>
        /// Reads only the bytes after the code; StaticUnpack calls it once the code is already
        /// consumed.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Unpacks a type-specific object based on the state of the reader. Note: This will only work for base 
        /// types that provide a UnpackClassifierField method.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The unpacked object of the base type.</returns>
        public static new TelbezoChurningProvBase StaticUnpack(BinaryReader reader)
        {
            var __code = TelbezoChurningOpCode.NewKeyRequest;
            /* Unpack the Code Field for Dispatch */
            try
            {
                // Reads the code to choose the subclass, so the subclass reads only what follows
                // it and does not read the code again.
                __code = (TelbezoChurningOpCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Code");
            }

            // Compared as raw bytes, the same way the NewKeyRequest setter checks its value.
            if ((byte)__code == (byte)TelbezoChurningOpCode.NewKeyRequest)
            {
                var __unpacked = new TelbezoChurningProvNewKeyRequest();
                // The code is assigned before the subclass fields are read; for known subclasses
                // the value already matches, so the setter does not throw.
                __unpacked.Code = __code;
                __unpacked.UnpackClassifiedFields(reader);
                return __unpacked;
            }
            if (__code == TelbezoChurningOpCode.NewChurningKey)
            {
                var __unpacked = new TelbezoChurningProvNewChurningKey();
                __unpacked.Code = __code;
                __unpacked.UnpackClassifiedFields(reader);
                return __unpacked;
            }
 
            // Any code without its own subclass falls back to the unknown type, so an unrecognised
            // code is not an error.
            var __unpackedOther = new TelbezoChurningProvUnknown();
            __unpackedOther.Code = __code;
            __unpackedOther.UnpackClassifiedFields(reader);
            return __unpackedOther;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public abstract object Clone();

        protected int GetCommonByteLength()
        {
            int length = 0;

            // The common part is only the one-byte code.
            length = 1;
            
            return length;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Returns the number of bytes that the current classifie field and its fields require. This is the sum of the size of the Classifier field, the contents
        /// of the sub fields, and the trailing excessLength property if present.
        /// </summary>
        /// <returns>the number of bytes necessary to store the entire structure.</returns>
        public int GetByteLength()
        {
            // Total length is the code byte plus the subclass fields. Example: a NewKeyRequest is
            // 1 + 1 = 2 bytes.
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }

    /// <summary>
    /// Represent a TELBEZO Churning Prov New Key Request
    /// </summary>
    public class TelbezoChurningProvNewKeyRequest : TelbezoChurningProvBase, IEquatable<TelbezoChurningProvNewKeyRequest>
    {
        private byte inUseKeyIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoChurningProvNewKeyRequest" /> class.
        /// </summary>
        public TelbezoChurningProvNewKeyRequest()
            : base()
        {
            inUseKeyIndex = 0;
            // Assigned through base because this class's Code setter only validates and never
            // stores.
            base.Code = TelbezoChurningOpCode.NewKeyRequest;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoChurningProvNewKeyRequest"/> class.
        /// </summary>
        /// <param name="inUseKeyIndex">The InUseKeyIndex field value.</param>
        public TelbezoChurningProvNewKeyRequest(byte inUseKeyIndex)
            : this()
        {
            InUseKeyIndex = inUseKeyIndex;
        }

        /// <summary>
        /// Get or set the InUseKeyIndex field.
        /// </summary>
        public byte InUseKeyIndex
        {
            get { return inUseKeyIndex; }
            set
            {
                if (value == InUseKeyIndex)
                {
                    return;
                }

                inUseKeyIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InUseKeyIndex"));
            }
        }

        /// <summary>
        /// Gets or sets the Code field.
        /// </summary>
        public override TelbezoChurningOpCode Code
        {
            get { return base.Code; }
            set
            {
                // The setter never stores; it only rejects any value other than NewKeyRequest.
                if ((byte)value != (byte)TelbezoChurningOpCode.NewKeyRequest)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NewKeyRequest");
                }
            }
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.
        /// </param>
        public bool Equals(TelbezoChurningProvNewKeyRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Codes are compared first; the key index is compared only if they match.
            if (base.Equals(other))
            {
                return InUseKeyIndex.Equals(other.InUseKeyIndex);
            }
            return false;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another same type object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public override bool Equals(TelbezoChurningProvBase other)
        {
            //Check for null and compare run-time types.
            return ((other != null) &&
                (typeof(TelbezoChurningProvNewKeyRequest).IsAssignableFrom(other.GetType())) &&
                Equals((TelbezoChurningProvNewKeyRequest)other));
        }

        /// <summary>
        /// Writes the structure to a binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The key index is one byte, written after the code.
            writer.Write(InUseKeyIndex);
            
        }

        /// <summary>
        /// Typed version of clone.
        /// </summary>
        /// <returns>A deep copy of the object on which this method is called.</returns>
        public new TelbezoChurningProvNewKeyRequest CloneSpecific()
        {
            var copy = new TelbezoChurningProvNewKeyRequest();

            copy.InUseKeyIndex = InUseKeyIndex;
            

            return copy;
        }

        /// <summary>
        /// Returns the length of the given classifier specific fields.
        /// </summary>
        /// <returns>The number of bytes required to pack the classifier specific fields.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // One byte for the key index.
            length += 1;
            
            return length;
        }

        /// <summary>
        /// Unpacks the classifier specific portion of the structure from binary data read by the given reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            

            try
            {
                // Any read failure, including end of stream, is reported as a failure in
                // InUseKeyIndex.
                InUseKeyIndex = reader.ReadByte();
                    
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InUseKeyIndex");
            }
            
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TelbezoChurningProvNewKeyRequestDescriptor : StructureDescriptor<TelbezoChurningProvNewKeyRequest>
    {
        public TelbezoChurningProvNewKeyRequestDescriptor()
            :
                base("TelbezoChurningProvNewKeyRequest", "TELBEZO Churning Prov New Key Request", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoChurningProvNewKeyRequest_InUseKeyIndexFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Exposes the key index to tooling as a plain settable byte.
    /// </summary>
    internal class TelbezoChurningProvNewKeyRequest_InUseKeyIndexFieldDescriptor : FieldDescriptor<byte, TelbezoChurningProvNewKeyRequest>
    {
        public TelbezoChurningProvNewKeyRequest_InUseKeyIndexFieldDescriptor()
            :
                base("InUseKeyIndex", "In-Use Key Index", "")
        {
        }
        
        public override byte GetValue(TelbezoChurningProvNewKeyRequest parent)
        {
            return parent.InUseKeyIndex;
        }

        public override void SetValue(TelbezoChurningProvNewKeyRequest parent, byte value)
        {
            parent.InUseKeyIndex = value;
        }
    }

    /// <summary>
    /// Tooling dispatches on the code to these subclasses, with the unknown type as fallback for
    /// other codes; this matches StaticUnpack.
    /// </summary>
    internal class TelbezoChurningProvBaseDescriptor : ClassifiedStructureDescriptor<TelbezoChurningProvBase, TelbezoChurningOpCode>
    {
        public TelbezoChurningProvBaseDescriptor()
            :
                base("TelbezoChurningProvBase", "TELBEZO Churning Prov Base", "", Categories.Misc, null, new TelbezoChurningProvBase_CodeFieldDescriptor())
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoChurningProvBase_CodeFieldDescriptor(),
            };
        }

        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<TelbezoChurningOpCode>> GetSubStructures()
        {
            return new SubStructureDescriptor<TelbezoChurningOpCode>[]
            {
                new SubStructureDescriptor<TelbezoChurningOpCode>(typeof(TelbezoChurningProvUnknown)),
                new SubStructureDescriptor<TelbezoChurningOpCode>(typeof(TelbezoChurningProvNewKeyRequest), (TelbezoChurningOpCode)(byte)TelbezoChurningOpCode.NewKeyRequest),
                new SubStructureDescriptor<TelbezoChurningOpCode>(typeof(TelbezoChurningProvNewChurningKey), (TelbezoChurningOpCode)(byte)TelbezoChurningOpCode.NewChurningKey),
            };
        }
    }

    internal class TelbezoChurningProvBase_CodeFieldDescriptor : FieldDescriptor<TelbezoChurningOpCode, TelbezoChurningProvBase>
    {
        public TelbezoChurningProvBase_CodeFieldDescriptor()
            :
                base("Code", "Code", "")
        {
        }
        
        public override TelbezoChurningOpCode GetValue(TelbezoChurningProvBase parent)
        {
            return parent.Code;
        }

        public override void SetValue(TelbezoChurningProvBase parent, TelbezoChurningOpCode value)
        {
            parent.Code = value;
        }
    }
}
