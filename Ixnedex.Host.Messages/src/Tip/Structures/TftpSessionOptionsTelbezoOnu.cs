/*
 * Represents one kind of TFTP session options whose wire form is the base options followed by a
 * 4-byte unsigned FileSize. The constructor fixes the session type through the base setter. After
 * that, the overridden SessionType setter refuses any other type. Pack, GetSpecificByteLength and
 * UnpackClassifiedFields must agree on the single uint that follows the base fields. The two
 * internal descriptor classes expose the structure and its FileSize field by name, reading and
 * writing through the public property so change notifications still fire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Session options whose type-specific part is a single 4-byte FileSize written after the base
    /// fields; the session type is fixed to TelbezoOnu.
    /// </summary>
    [DebuggerFriendlyExceptions]
    public class TftpSessionOptionsTelbezoOnu : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsTelbezoOnu>
    {
        // Fields
        [BindName( "FileSize" )]
        private uint fileSize;

        // Methods
        public TftpSessionOptionsTelbezoOnu() :
            base()
        {
            this.fileSize = 0;
            // The type is stored through base.SessionType because the override below only
            // validates and never stores a value, so writing this.SessionType here would leave the
            // base value unset.
            base.SessionType = TftpSessionType.TelbezoOnu;
        }

        public TftpSessionOptionsTelbezoOnu( uint fileSize ) :
            this()
        {
            // Assigned through the property, so a non-zero size raises a FileSize change event;
            // zero matches the default and raises none.
            this.FileSize = fileSize;
        }

        public bool Equals( TftpSessionOptionsTelbezoOnu other )
        {
            if ( other == null )
            {
                return false;
            }
            // Equal only when the base fields compare equal and the sizes match; a null argument
            // gives false.
            return ( base.Equals( other ) && this.FileSize.Equals( other.FileSize ) );
        }

        public override bool Equals( TftpSessionOptionsBase other )
        {
            if ( other == null )
            {
                return false;
            }
            // The runtime type check makes an instance of another session options subclass compare
            // unequal instead of failing the cast.
            return ( typeof( TftpSessionOptionsTelbezoOnu ).IsAssignableFrom( other.GetType() ) && this.Equals( (TftpSessionOptionsTelbezoOnu)other ) );
        }

        public override void Pack( System.IO.BinaryWriter writer )
        {
            base.Pack( writer );
            // Written after the base fields; BinaryWriter emits the uint as 4 little-endian bytes,
            // so 1024 becomes 00 04 00 00.
            writer.Write( this.FileSize );
        }

        public TftpSessionOptionsTelbezoOnu CloneSpecific()
        {
            // The parameterless constructor already sets the session type, so only FileSize is
            // copied here.
            TftpSessionOptionsTelbezoOnu clone = new TftpSessionOptionsTelbezoOnu();
            clone.FileSize = this.FileSize;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Four bytes for the uint FileSize, which must stay in step with Pack and
            // UnpackClassifiedFields.
            length += 4;
            return length;
        }

        protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
        {
            try
            {
                // Any read failure, such as the stream ending before four bytes, is reported as a
                // MessageUnpackException naming FileSize.
                this.FileSize = reader.ReadUInt32();
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "FileSize" );
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        // Properties
        public uint FileSize
        {
            get
            {
                return this.fileSize;
            }
            set
            {
                // Unchanged values return early, so PropertyChanged is raised only on a real
                // change.
                if ( value == this.FileSize )
                {
                    return;
                }
                this.fileSize = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "FileSize" ) );
            }
        }

        public override TftpSessionType SessionType
        {
            get
            {
                return base.SessionType;
            }
            set
            {
                // Assigning TelbezoOnu is accepted and does nothing; any other value throws,
                // keeping the classifier fixed.
                if ( value != TftpSessionType.TelbezoOnu ) throw new MessageFrameworkOperationException("Classifier value cannot be changed from TelbezoOnu");
            }
        }
    }

    internal class TftpSessionOptionsTelbezoOnuDescriptor : StructureDescriptor<TftpSessionOptionsTelbezoOnu>
    {
        // Methods
        public TftpSessionOptionsTelbezoOnuDescriptor()
            : base( "TftpSessionOptionsTelbezoOnu", "TftpSessionOptionsTelbezoOnu", "Tftp Session Options Telbezo Onu", Categories.Telbezo, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new TftpSessionOptionsTelbezoOnu_FileSizeFieldDescriptor() };
        }
    }

    /// <summary>
    /// Binds the FileSize field by name for the framework; SetValue goes through the property, so
    /// the same-value check and change event apply.
    /// </summary>
    internal class TftpSessionOptionsTelbezoOnu_FileSizeFieldDescriptor : FieldDescriptor<uint, TftpSessionOptionsTelbezoOnu>
    {
        // Methods
        public TftpSessionOptionsTelbezoOnu_FileSizeFieldDescriptor()
            : base( "FileSize", "FileSize", "File Size" )
        {
        }

        public override uint GetValue( TftpSessionOptionsTelbezoOnu parent )
        {
            return parent.FileSize;
        }

        public override void SetValue( TftpSessionOptionsTelbezoOnu parent, uint value )
        {
            parent.FileSize = value;
        }
    }
}
