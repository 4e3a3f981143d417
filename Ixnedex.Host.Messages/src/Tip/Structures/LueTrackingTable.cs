/*
 * Serves as the abstract base for a classified structure whose first byte selects its concrete
 * layout. The common part is the TableType byte; subclasses supply the rest through
 * UnpackClassifiedFields and GetSpecificByteLength. StaticUnpack reads the type byte first, builds
 * the matching subclass and lets it read its own fields. Unpack on an existing instance instead
 * reads the byte into TableType and then the subclass fields, without changing the object's class.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public abstract class LueTrackingTable : PackableNotifyBase, IEquatable<LueTrackingTable>, ICustomType
    {
        private LueTrackingTableType tableType;

        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// A new table defaults to the Binary type.
        /// </summary>
        public LueTrackingTable()
            :base()
        {
            this.tableType = LueTrackingTableType.Binary;
        }

        public virtual LueTrackingTableType TableType
        {
            get { return this.tableType; }
            set
            {
                if (value == this.TableType)
                    return;

                this.tableType = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TableType"));
            }
        }

        /// <summary>
        /// The base compares only TableType; subclasses can override this to compare their own
        /// fields as well.
        /// </summary>
        public virtual bool Equals(LueTrackingTable other)
        {
            if ((object)other == null)
                return false;

            return this.TableType.Equals(other.TableType);
        }

        /// <summary>
        /// The base writes only the one TableType byte, counted in GetCommonByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((Byte)TableType);
        }

        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The byte is cast straight to the enum, so any value from 0 to 255 is accepted
                // here without a range check.
                TableType = (LueTrackingTableType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TableType");
            }
        }

        /// <summary>
        /// Chooses the subclass from the leading byte, so callers need not know the concrete type
        /// in advance. For example, a byte equal to LueTrackingTableType.Linear yields a
        /// LueTrackingTableLinear whose remaining fields are read from the same reader.
        /// </summary>
        public static LueTrackingTable StaticUnpack(BinaryReader reader)
        {
            LueTrackingTableType packedType = new LueTrackingTableType();
            try
            {
                packedType = (LueTrackingTableType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TableType");
            }

    
            if (packedType == LueTrackingTableType.Binary)
            {
                LueTrackingTableBinary temp = new LueTrackingTableBinary();
                temp.TableType = packedType;
                temp.UnpackClassifiedFields(reader);
                return temp;
            }
            if (packedType == LueTrackingTableType.Linear)
            {
                LueTrackingTableLinear temp = new LueTrackingTableLinear();
                temp.TableType = packedType;
                temp.UnpackClassifiedFields(reader);
                return temp;
            }
            // Any type byte other than Binary or Linear ends here with NotSupportedException, not
            // MessageUnpackException.
            throw new NotSupportedException(string.Format("Could not unpack LueTrackingTableinvalid classifier encountered ({0})", packedType));
        }

        protected int GetCommonByteLength()
        {
            int byteLength = 0;
			byteLength += 1;	//TableType
			return byteLength;
        }

        /// <summary>
        /// Total size is 1 for the type byte plus whatever the subclass reports.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
