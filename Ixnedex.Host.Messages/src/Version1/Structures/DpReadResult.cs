/*
 * Holds a 16-bit Index and a list of 32-bit Result values created with bounds 4 and 4, and
 * converts them to and from a fixed binary layout. Pack writes Index and then each Result entry.
 * Unpack reads them back in the same order, filling the existing list in place, and GetByteLength
 * reports the 18 bytes this layout takes. Replacement Result lists must keep the same bounds. The
 * field descriptors expose both fields by name for the framework, with Result shown as a list of
 * four.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [ValueCategory( Categories.Developer )]
    [DebuggerFriendlyExceptions]
    public class DpReadResult : PackableNotifyBase, ICustomType, IEquatable<DpReadResult>
    {
        // Fields
        [BindName( "Index" )]
        private ushort index;
        [BindName( "Result" )]
        private BoundedList<uint> result;

        // Methods
        public DpReadResult()
        {
            this.index = 0;
            // Both bounds are 4; the Result setter and the list field info below rely on these
            // same numbers.
            this.result = new BoundedList<uint>( 4, 4 );
        }

        public DpReadResult( ushort index, IList<uint> result ) :
            this()
        {
            this.Index = index;
            // Entries are copied into the existing bounded list instead of replacing it, so its
            // bounds stay in force.
            this.Result.SetEntries( result );
        }

        public bool Equals( DpReadResult other )
        {
            if ( other == null )
            {
                return false;
            }
            // Result is compared with EntriesEqual rather than by list reference.
            return ( this.Index.Equals( other.Index ) && this.Result.EntriesEqual( other.Result ) );
        }

        public override void Pack( System.IO.BinaryWriter writer )
        {
            writer.Write( this.Index );
            // Writes as many uints as Result holds; with four entries this is 16 bytes after the
            // 2-byte Index.
            for ( int i = 0; i < this.Result.Count; i++ )
            {
                writer.Write( this.Result[i] );
            }
        }

        public DpReadResult Clone()
        {
            DpReadResult clone = new DpReadResult();
            clone.Index = this.Index;
            // Assigns a clone of the list rather than this instance's own list object.
            clone.Result = this.Result.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            // A constant 16 for four 4-byte entries, giving 2 + 16 = 18 bytes whatever
            // Result.Count is at the moment.
            length += 16;
            return length;
        }

        public override void Unpack( System.IO.BinaryReader reader )
        {
            try
            {
                this.Index = reader.ReadUInt16();
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Index" );
            }
            try
            {
                // Reads into existing slots, one uint per current entry, so the number of uints
                // read equals Result.Count and nothing is added or removed.
                for ( int i = 0; i < this.Result.Count; i++ )
                {
                    this.Result[i] = reader.ReadUInt32();
                }
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Result" );
            }
        }

        /// <summary>
        /// Explicit ICloneable implementation forwarding to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        // Properties
        public ushort Index
        {
            get
            {
                return this.index;
            }
            set
            {
                if ( value == this.Index )
                {
                    return;
                }
                this.index = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Index" ) );
            }
        }

        public BoundedList<uint> Result
        {
            get
            {
                return this.result;
            }
            set
            {
                if ( value == this.Result )
                {
                    return;
                }
                // Null is rejected only after the same-reference check, so assigning the current
                // list is a silent no-op.
                if ( value == null ) throw new ArgumentNullException();
                // A replacement must carry the same minimum and maximum entry counts, so Result
                // keeps its 4 and 4 bounds.
                if (value.MinimumEntries != result.MinimumEntries || value.MaximumEntries != result.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.result = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Result" ) );
            }
        }
    }

    internal class DpReadResultDescriptor : StructureDescriptor<DpReadResult>
    {
        // Methods
        public DpReadResultDescriptor()
            : base( "DpReadResult", "Dp Read Result", "", Categories.Developer, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field order is Index then Result, the same order Pack and Unpack use.
            return new IFieldDescriptor[] { new DpReadResult_IndexFieldDescriptor(), new DpReadResult_ResultFieldDescriptor() };
        }
    }

    internal class DpReadResult_IndexFieldDescriptor : FieldDescriptor<ushort, DpReadResult>
    {
        // Methods
        public DpReadResult_IndexFieldDescriptor()
            : base( "Index", "Index", "" )
        {
        }

        public override ushort GetValue( DpReadResult parent )
        {
            return parent.Index;
        }

        public override void SetValue( DpReadResult parent, ushort value )
        {
            parent.Index = value;
        }
    }

    internal class DpReadResult_ResultFieldDescriptor : FieldDescriptor<BoundedList<uint>, DpReadResult>
    {
        // Methods
        public DpReadResult_ResultFieldDescriptor() :
            base( "Result", "Result", "" )
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.List;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Bounds of 4 and 4 mirror the list created in the DpReadResult constructor.
            return new ListFieldInfo<uint>( new int?( 4 ), new int?( 4 ), null );
        }

        public override BoundedList<uint> GetValue( DpReadResult parent )
        {
            return parent.Result;
        }

        public override void SetValue( DpReadResult parent, BoundedList<uint> value )
        {
            parent.Result = value;
        }
    }
}
