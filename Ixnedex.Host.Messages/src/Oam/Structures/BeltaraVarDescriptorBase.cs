using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// BeltaraVarDescriptorBase
    /// </summary>
    public abstract class BeltaraVarDescriptorBase : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength, ICloneable, IEquatable<BeltaraVarDescriptorBase>
    {

        /// <summary>
        /// A one-byte branch classifier that selects which variable descriptor subclass applies.
        /// </summary>
        private BeltaraBranch branch;
        /// <summary>
        /// Constructor
        /// </summary>
        public BeltaraVarDescriptorBase()
        {

            this.branch = default(BeltaraBranch);
        }

        /// <summary>
        /// The classifier value used to denote the type of this object
        /// </summary>
        public virtual BeltaraBranch Branch
        {
            get { return this.branch; }
            set
            {
                if (value == Branch)
                {
                    return;
                }

                this.branch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public virtual bool Equals(BeltaraVarDescriptorBase other)
        {
            if (ReferenceEquals(other, null)) return false;

            return (Branch.Equals(other.Branch));
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The branch is written as a single byte. Values above 255 would be truncated.
            writer.Write((byte)Branch);
        }

        /// <summary>
        /// unpack for serialization
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The branch is read before the body because it decides the body layout.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpack the non-classified fields
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try { Branch = (BeltaraBranch)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Branch"); }
        }

        /// <summary>
        /// Static unpack
        /// </summary>
        public static BeltaraVarDescriptorBase StaticUnpack(BinaryReader reader)
        {
            BeltaraBranch spec = default(BeltaraBranch);
            // The branch byte is consumed here. The subclass then reads only its own fields.
            try { spec = (BeltaraBranch)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Branch"); }
            if (spec == BeltaraBranch.End)
            {
                var msg = new TekVarDescriptorEnd{Branch = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraBranch.NameBinding)
            {
                var msg = new TekVarDescriptorNameBinding{Branch = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraBranch.Attribute)
            {
                var msg = new TekVarDescriptorAttribute{Branch = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == BeltaraBranch.Action)
            {
                var msg = new BeltaraVarDescriptorAction{Branch = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            // Unknown branches are kept in BeltaraVarDescriptorUnknown instead of throwing.
            var msgu = new TekVarDescriptorUnknown{Branch = spec};
            msgu.UnpackClassifiedFields(reader);
            return msgu;
        }

        /// <summary>
        /// Returns the byte length of the non-classified fields
        /// </summary>
        protected int GetCommonByteLength()
        {
            int bytes = 0;
            // One byte for the branch. For example, with a 2-byte leaf the total is 3.
            bytes++;

            return bytes;
        }

        /// <summary>
        /// Calc the byte length. 
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        public abstract object Clone();
        /// <summary>
        /// Unpack the fields specific to this type
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        /// <summary>
        /// Returns the byte length of the fields specific to this type
        /// </summary>
        protected abstract int GetSpecificByteLength();
    }
}
