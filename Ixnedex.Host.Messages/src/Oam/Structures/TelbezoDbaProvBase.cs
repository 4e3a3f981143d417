using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoDbaProvBase
    /// <summary>
    /// Defines the TelbezoDbaProvBase container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class TelbezoDbaProvBase : PackableNotifyBase, ICustomType, IHasByteLength, IEquatable<TelbezoDbaProvBase>
    {
        #region Members and Accessors
        /// <summary>
        /// A one-byte operation code that selects the request or response subtype in StaticUnpack.
        /// </summary>
        private TelbezoDbaOpCode dbaCode;
        public virtual TelbezoDbaOpCode DbaCode
        {
            get { return dbaCode; }
            set
            {
                if (value == DbaCode) { return; }
                dbaCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DbaCode"));
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoDbaProvBase
        /// </summary>
        public TelbezoDbaProvBase()
        {
            // Defaults to GetRequest, the code that StaticUnpack treats as 0.
            dbaCode = TelbezoDbaOpCode.GetRequest;
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoDbaProvBase
        /// </summary>
        public virtual bool Equals(TelbezoDbaProvBase other)
        {
            if (other == null)
            {
                return false;
            }
            return(
                this.DbaCode.Equals(other.DbaCode));
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoDbaProvBase class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Only the opcode byte is written here; derived classes add their payload after
            // calling this.
            writer.Write((byte)this.DbaCode);
        }
        #endregion
        #region IPackable Methods
        /// <summary>
        /// Unpacks the full length of the TelbezoDbaProvBase/derived class to the specified BinaryReader, and
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }
        #endregion
        #region Internal
        /// <summary>
        /// Implemented in the derived classes, called by Unpack
        /// </summary>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        /// <summary>
        /// Unpacks the common fields of the supported derived types
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // Goes through the virtual setter, so a fixed subtype throws on an opcode that
                // does not match its own.
                this.DbaCode = (TelbezoDbaOpCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DbaCode");
            }
        }
        public static TelbezoDbaProvBase StaticUnpack(System.IO.BinaryReader reader)
        {
            TelbezoDbaOpCode classifierField = TelbezoDbaOpCode.GetRequest;
            try
            {
                // The opcode is consumed here, and the subtype's UnpackClassifiedFields reads only
                // what follows it.
                classifierField = (TelbezoDbaOpCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DbaCode");
            }
            // Opcode 0 is compared as a raw byte and maps to GetRequest.
            if ((byte)classifierField == 0)
            {
                TelbezoDbaProvGetRequest retVal = new TelbezoDbaProvGetRequest();
                    retVal.DbaCode = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoDbaOpCode)classifierField == TelbezoDbaOpCode.GetResponse)
            {
                TelbezoDbaProvGetResponse retVal = new TelbezoDbaProvGetResponse();
                    retVal.DbaCode = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoDbaOpCode)classifierField == TelbezoDbaOpCode.SetRequest)
            {
                TelbezoDbaProvSetRequest retVal = new TelbezoDbaProvSetRequest();
                    retVal.DbaCode = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if ((TelbezoDbaOpCode)classifierField == TelbezoDbaOpCode.SetResponse)
            {
                TelbezoDbaProvSetResponse retVal = new TelbezoDbaProvSetResponse();
                    retVal.DbaCode = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else
            {
                // An opcode that is not recognised produces TelbezoDbaProvUnknown, which keeps the
                // original byte instead of failing.
                TelbezoDbaProvUnknown retVal = new TelbezoDbaProvUnknown();
                    retVal.DbaCode = classifierField;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }

        }
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Gets the byte length of the base class of TelbezoDbaProvBase
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            // The common part is the single opcode byte.
            length += 1;
            return length;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Gets the length of the specified TelbezoDbaProvBase instance
        /// in bytes.  This is a sum of all of the individual leaf types.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones TelbezoDbaProvBase - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public abstract object Clone();
        #endregion
    }
    #endregion
}
