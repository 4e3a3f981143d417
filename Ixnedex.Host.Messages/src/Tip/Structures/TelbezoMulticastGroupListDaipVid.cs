using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A list of DA/IP/Multicast VLAN IDs.
    /// </summary>
    public class TelbezoMulticastGroupListDaipVid : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaipVid>
    {
        #region Field Storage
        private BoundedList<TelbezoMulticastDaipVid> labels;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor initializing all values to their defaults.
        /// </summary>
        public TelbezoMulticastGroupListDaipVid()
        {
            labels = new BoundedList<TelbezoMulticastDaipVid>();
            // The discriminator is fixed here through the base property, since this type's own
            // override accepts only IdDaipVid and stores nothing.
            base.LblType = TelbezoMulticastLabelType.IdDaipVid;
        }
        /// <summary>
        /// Constructor that sets all values.
        /// </summary>
        public TelbezoMulticastGroupListDaipVid(IEnumerable<TelbezoMulticastDaipVid> labels) : this()
        {
            Labels.AddRange(labels);
        }
        /// <summary>
        /// Constructor that sets all values.
        /// </summary>
        public TelbezoMulticastGroupListDaipVid(params TelbezoMulticastDaipVid[] labels) : this()
        {
            Labels.AddRange(labels);
        }
        #endregion

        [Description("")]
        public BoundedList<TelbezoMulticastDaipVid> Labels
        {
            get { return labels; }
            set
            {
                if (value == Labels) { return; }
                if (null == value) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries != labels.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                labels = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Labels"));
            }
        }
        /// <summary>
        /// The discriminator that signifies which message type is present - should not change after construction
        /// </summary>
        [Browsable(false)]
        public override TelbezoMulticastLabelType LblType
        {
            get {
                return base.LblType;
            }
            set
            {
                // Setting the same value is accepted and does nothing; any other value throws, so
                // the label type cannot drift from the concrete class.
                if (value != TelbezoMulticastLabelType.IdDaipVid) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaipVid"); }
            }
        }

        #region Equals
        /// <summary>
        /// Property by property comparison to another TelbezoMulticastGroupListDaipVid
        /// </summary>
        public Boolean Equals(TelbezoMulticastGroupListDaipVid other)
        {
            if( null == other ) { return false; }
            return ( true 
                && base.Equals(other)
                && Labels.EntriesEqual(other.Labels)
            );
        }
        /// <summary>
        /// Compares to other, which must be of the same type as this instance.
        /// </summary>
        override public Boolean Equals(TelbezoMulticastGroupListBase other)
        {
            // Instances of other list types are never equal to this one, even if their common
            // fields match.
            return null != other && typeof( TelbezoMulticastGroupListDaipVid ).IsAssignableFrom( other.GetType() ) && Equals( (TelbezoMulticastGroupListDaipVid)other );
        }
        #endregion

        #region Pack
        /// <summary>
        /// Packs all of the atomic values in the object so that they can be sent across a socket.
        /// </summary>
        override public void Pack(BinaryWriter writer)
        {
            // The common fields, including the label type, go first; the entries follow with no
            // count of their own.
            base.Pack(writer);
            for (Int32 i1 = 0; i1 < Labels.Count; ++i1) {
                Labels[i1].Pack(writer);
            }
        }
        #endregion

        #region Cloning
        public TelbezoMulticastGroupListDaipVid CloneSpecific()
        {
            // The new instance sets its label type in its constructor; the only other field to
            // copy is the list.
            TelbezoMulticastGroupListDaipVid clone = new TelbezoMulticastGroupListDaipVid();
            clone.Labels = Labels.Clone();
            return clone;
        }
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // Each entry is taken as eight bytes; three entries add 24 bytes to whatever the base
            // part counts.
            length += 8 * Labels.Count; // label entry
            return length;
        }
        /// <summary>
        /// Unpacks the classified fields in the object so that they can be sent across a 
        /// socket, creating a new object instance of the passed type.
        /// </summary>
        override protected void UnpackClassifiedFields(BinaryReader reader)
        {
            try {
                Labels.Clear();
                // With no count on the wire, entries are read until the end of the underlying
                // stream, so this list must be the last thing in that stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    TelbezoMulticastDaipVid entry = new TelbezoMulticastDaipVid();
                    entry.Unpack(reader);
                    Labels.Add(entry);
                }
            }
            catch (MessageUnpackException mue) { throw new MessageUnpackException("Labels", mue.FailurePath); }
        }
        #endregion

        #region ICloneable Members
        override public Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
