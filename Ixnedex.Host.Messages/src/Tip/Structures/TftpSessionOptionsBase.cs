/*
 * Base class for TFTP session option structures, whose packed form starts with one session-type
 * byte followed by fields that belong to a subclass. StaticUnpack reads that byte before any
 * object exists, picks the matching subclass, or TftpSessionOptionsUnknown for any other value,
 * and then lets it read its own fields. Instance Unpack follows the same order on an existing
 * object: UnpackCommonFields, then UnpackClassifiedFields. GetByteLength adds the one common byte
 * to the subclass's GetSpecificByteLength. Pack here writes only the type byte.
 */
using System;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public abstract class TftpSessionOptionsBase :
    PackableNotifyBase,
	ICustomType,
    ICloneable,
    IEquatable<TftpSessionOptionsBase>
    {
        // Abstract Methods
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        /// <summary>
        /// Abstract, so every subclass returns a copy of its own concrete type.
        /// </summary>
        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// New instances start with type None.
        /// </summary>
        public TftpSessionOptionsBase()
        {
            sessionType = TftpSessionType.None;
        }
        
        // Getters & Setters
        private TftpSessionType sessionType;
        /// <summary>
        /// Category of TFTP session
        /// </summary>
        public virtual TftpSessionType SessionType
        {
            get { return this.sessionType; }
            set {
                // Assigning the current type raises no PropertyChanged event.
                if (value == this.SessionType)
                {
                    return;
                }
                
                this.sessionType = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("SessionType"));
            }
        }


        // Methods
        public virtual bool Equals(TftpSessionOptionsBase other)
        {
            // Only SessionType is compared at this level, so objects of two subclasses with the
            // same type byte are equal here.
            if(other == null)
            {
                return false;
            }
            
            return this.SessionType.Equals(other.SessionType);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // One byte, matching the single byte that GetCommonByteLength counts and
            // UnpackCommonFields reads.
            writer.Write((byte)this.SessionType);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The common type byte comes first on the wire, so it is read before the subclass
            // fields.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                // The byte is cast to the enum without a range check, so an unlisted value is kept
                // as it was read.
                this.SessionType = (TftpSessionType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionType");
            }
        }

        /// <summary>
        /// Used when the concrete type is not yet known. The type byte is consumed here, so each
        /// branch sets SessionType itself before UnpackClassifiedFields reads the remaining fields.
        /// </summary>
        public static TftpSessionOptionsBase StaticUnpack(System.IO.BinaryReader reader)
        {
            var sessionType = TftpSessionType.None;

            try
            {
                sessionType = (TftpSessionType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionType");
            }
            
            if (sessionType == TftpSessionType.None) {
                var tftpSessionOptionsNone = new TftpSessionOptionsNone();
                tftpSessionOptionsNone.SessionType = sessionType;
                tftpSessionOptionsNone.UnpackClassifiedFields(reader);
                return tftpSessionOptionsNone;
            }
            else if (sessionType == TftpSessionType.IxnedexOnu) {
                var tftpSessionOptionsIxnedexOnu = new TftpSessionOptionsIxnedexOnu();
                tftpSessionOptionsIxnedexOnu.SessionType = sessionType;
                tftpSessionOptionsIxnedexOnu.UnpackClassifiedFields(reader);
                return tftpSessionOptionsIxnedexOnu;
            }
            else if (sessionType == TftpSessionType.IxnedexOlt) {
                var tftpSessionOptionsIxnedexOlt = new TftpSessionOptionsIxnedexOlt();
                tftpSessionOptionsIxnedexOlt.SessionType = sessionType;
                tftpSessionOptionsIxnedexOlt.UnpackClassifiedFields(reader);
                return tftpSessionOptionsIxnedexOlt;
            }
            else if (sessionType == TftpSessionType.TelbezoOnu) {
                var tftpSessionOptionsTelbezoOnu = new TftpSessionOptionsTelbezoOnu();
                tftpSessionOptionsTelbezoOnu.SessionType = sessionType;
                tftpSessionOptionsTelbezoOnu.UnpackClassifiedFields(reader);
                return tftpSessionOptionsTelbezoOnu;
            }
            else {
                // Any byte that matches none of the four named types arrives here; SessionType
                // keeps the raw value, so Pack writes the same byte back.
                var tftpSessionOptionsUnknown = new TftpSessionOptionsUnknown();
                tftpSessionOptionsUnknown.SessionType = sessionType;
                tftpSessionOptionsUnknown.UnpackClassifiedFields(reader);
                return tftpSessionOptionsUnknown;
            }
        }

        /// <summary>
        /// Always 1, for the session-type byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            
            byteLength++;
            
            return byteLength;
        }

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
