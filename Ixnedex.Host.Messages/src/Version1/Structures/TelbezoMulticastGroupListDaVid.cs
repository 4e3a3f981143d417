/*
 * Models a multicast group list of label type IdDaVid: the TelbezoMulticastGroupListBase fields
 * followed by a variable number of TelbezoMulticastDaVid labels, each counted as 10 bytes. Pack
 * writes each label in order after the base fields. UnpackClassifiedFields reads labels until the
 * end of the underlying stream, so no count goes on the wire and this part must be the last thing
 * in the stream. The constructor fixes LblType through the base setter, and the overridden setter
 * refuses any other type. A field descriptor exposes Labels as a list with no bounds given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [ValueCategory( Categories.Telbezo )]
    [DebuggerFriendlyExceptions]
    public class TelbezoMulticastGroupListDaVid : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaVid>
    {
        // Fields
        [BindName( "Labels" )]
        private BoundedList<TelbezoMulticastDaVid> labels;

        // Methods
        public TelbezoMulticastGroupListDaVid() :
            base()
        {
            // Created with the BoundedList parameterless constructor, and the Labels setter
            // demands that any replacement list carry the same bounds as this one.
            this.labels = new BoundedList<TelbezoMulticastDaVid>();
            base.LblType = TelbezoMulticastLabelType.IdDaVid;
        }

        public TelbezoMulticastGroupListDaVid( IEnumerable<TelbezoMulticastDaVid> labels ) :
            this()
        {
            // Labels are appended to the empty list created by this().
            this.Labels.AddRange( labels );
        }

        public TelbezoMulticastGroupListDaVid( params TelbezoMulticastDaVid[] labels ) :
            this()
        {
            this.Labels.AddRange( labels );
        }

        public bool Equals( TelbezoMulticastGroupListDaVid other )
        {
            if ( other == null )
            {
                return false;
            }
            // After the base fields, labels are compared with EntriesEqual rather than by list
            // reference.
            return ( base.Equals( other ) && this.Labels.EntriesEqual( other.Labels ) );
        }

        public override bool Equals( TelbezoMulticastGroupListBase other )
        {
            if ( other == null )
            {
                return false;
            }
            return ( typeof( TelbezoMulticastGroupListDaVid ).IsAssignableFrom( other.GetType() ) && this.Equals( (TelbezoMulticastGroupListDaVid)other ) );
        }

        public override void Pack( System.IO.BinaryWriter writer )
        {
            base.Pack( writer );
            // Labels are packed one after another in list order, with no count or separator.
            for ( int i = 0; i < this.Labels.Count; i++ )
            {
                this.Labels[i].Pack( writer );
            }
        }

        public TelbezoMulticastGroupListDaVid CloneSpecific()
        {
            TelbezoMulticastGroupListDaVid clone = new TelbezoMulticastGroupListDaVid();
            // Only Labels is copied; LblType comes from the parameterless constructor.
            clone.Labels = this.Labels.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Each label counts 10 bytes, so three labels give 30 and an empty list gives 0.
            length += 10 * this.Labels.Count;
            return length;
        }

        protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
        {
            try
            {
                // Existing labels are cleared first, so unpacking replaces the list rather than
                // appending to it.
                this.Labels.Clear();
                // Reads until Position reaches Length of the base stream, so every remaining byte
                // is taken as labels; this needs a stream that supports Position and Length.
                while ( reader.BaseStream.Position < reader.BaseStream.Length )
                {
                    TelbezoMulticastDaVid field = new TelbezoMulticastDaVid();
                    field.Unpack( reader );
                    this.Labels.Add( field );
                }
            }
            catch ( MessageUnpackException ex )
            {
                // Only MessageUnpackException is caught; it is rewrapped under Labels keeping the
                // inner FailurePath, and any other exception passes through unchanged.
                throw new MessageUnpackException( "Labels", ex.FailurePath );
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        // Properties
        public BoundedList<TelbezoMulticastDaVid> Labels
        {
            get
            {
                return this.labels;
            }
            set
            {
                if ( value == this.Labels )
                {
                    return;
                }
                if ( value == null ) throw new ArgumentNullException();
                // A replacement must keep the same MinimumEntries and MaximumEntries as the
                // current list.
                if (value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries != labels.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.labels = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Labels" ) );
            }
        }

        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // Assigning IdDaVid does nothing; any other label type throws.
                if ( value != TelbezoMulticastLabelType.IdDaVid ) throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
            }
        }
    }

    internal class TelbezoMulticastGroupListDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaVid>
    {
        // Methods
        public TelbezoMulticastGroupListDaVidDescriptor()
            : base( "TelbezoMulticastGroupListDaVid", "Telbezo Multicast Group List Da Vid", "Holds a list of TELBEZO multicast labels that are user ID, MAC DA and VID", Categories.Telbezo, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor() };
        }


    }

    internal class TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaVid>, TelbezoMulticastGroupListDaVid>
    {
        // Methods
        public TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor() :
            base( "Labels", "Labels", "TELBEZO multicast labels" )
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are left unset in the list info for this field.
            return new ListFieldInfo<TelbezoMulticastDaVid>( default(int?), default(int?), null );
        }

        public override BoundedList<TelbezoMulticastDaVid> GetValue( TelbezoMulticastGroupListDaVid parent )
        {
            return parent.Labels;
        }

        public override void SetValue( TelbezoMulticastGroupListDaVid parent, BoundedList<TelbezoMulticastDaVid> value )
        {
            parent.Labels = value;
        }
    }
}
