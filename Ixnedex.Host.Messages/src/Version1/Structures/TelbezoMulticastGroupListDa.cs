/*
 * Implements the multicast group list variant whose label type is IdDa and whose labels are
 * TelbezoMulticastDa values. Pack writes the base fields and then each label, while
 * GetSpecificByteLength and UnpackClassifiedFields override base hooks for the label part. No
 * label count is written. UnpackClassifiedFields keeps reading labels until the stream ends, so
 * the list must be the last thing in its stream. The descriptor exposes Labels as a list field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Group list whose label type is fixed to IdDa, holding TelbezoMulticastDa labels.
    /// </summary>
    public class TelbezoMulticastGroupListDa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDa>
    {
    #region Constructors

        public TelbezoMulticastGroupListDa()
            : base()
        {
            labels = new BoundedList<TelbezoMulticastDa>();
            // Assigned through base, so the override below, which only validates, is bypassed and
            // the classifier is actually stored.
            base.LblType = TelbezoMulticastLabelType.IdDa;
        }

        public TelbezoMulticastGroupListDa(IEnumerable<TelbezoMulticastDa> labels)
            : this()
        {
            Labels.AddRange(labels);
        }

        public TelbezoMulticastGroupListDa(params TelbezoMulticastDa[] labels)
            : this()
        {
            Labels.AddRange(labels);
        }

        #endregion


    #region Values

        private BoundedList<TelbezoMulticastDa> labels;

        /// <summary>
        /// TELBEZO multicast labels
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Labels")]
        [Description("TELBEZO multicast labels")]
        [Category("TelbezoMulticastGroupListDa")]
        [Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BoundedList<TelbezoMulticastDa> Labels
        {
            get { return labels; }
            set
            {
                if (value == Labels)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must keep the same minimum and maximum entries as the current
                // one.
                if (value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries != labels.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.labels = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Labels"));
            }
        }


    #endregion

    #region Overridden Methods

    #region LblType

        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // IdDa is accepted but not stored, since the constructor already set it; any other
                // value throws, so the classifier never changes.
                if (value != TelbezoMulticastLabelType.IdDa)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDa");
            }
        }

    #endregion

        /// <summary>
        /// Strongly typed equals
        /// </summary>
        public bool Equals(TelbezoMulticastGroupListDa other)
        {
            if (ReferenceEquals(other, null))
                return false;


    // shortcut if all parent fields are equal
            if (base.Equals(other))
            {
                if (Labels.EntriesEqual(other.Labels))
                    return true;
            }

            return false;

        }

        /// <summary>
        /// Weakly typed equals, will attempt to convert whatever object is passed in
        /// </summary>
        public override bool Equals(TelbezoMulticastGroupListBase other)
        {
            // Matches only when other is this type or derives from it; a list of another label
            // type returns false.
            if (!ReferenceEquals(other, null))
                if (typeof(TelbezoMulticastGroupListDa).IsAssignableFrom(other.GetType()))
                    return Equals((TelbezoMulticastGroupListDa)other);

            return false;
        }

        // Packs the contents of this packable to the given BinaryWriter.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method.
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
			
			// No label count is written, so a reader must rely on the stream length to know where
			// the labels stop.
			for (int i = 0; i < Labels.Count; ++i)
			{
				Labels[i].Pack(writer);
			}
		}

        public TelbezoMulticastGroupListDa CloneSpecific()
        {
            // The new instance sets IdDa in its own constructor, and only Labels is copied onto
            // it.
            TelbezoMulticastGroupListDa clone = new TelbezoMulticastGroupListDa();
			
			clone.Labels = Labels.Clone();
            return clone;
        }
		
        protected override int GetSpecificByteLength()
        {
            int length = 0;
			
			// Each label counts as 8 bytes, so three labels give 24.
			length += (8 * Labels.Count);
			
            return length;
        }
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			try
			{
				Labels.Clear();
				// Reads labels until the stream ends; an empty remainder gives an empty list, and
				// any bytes after the list would be read as more labels.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					TelbezoMulticastDa tempLabels;
					 
					tempLabels = new TelbezoMulticastDa();
					tempLabels.Unpack(reader);
					 
					Labels.Add(tempLabels);
				}
			}
			catch (MessageUnpackException unpackExp)
			{
				throw new MessageUnpackException("Labels", unpackExp.FailurePath);
			}
		}

		
        /// <summary>
        /// Returns the typed copy from CloneSpecific through the object-typed base Clone.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }


    #endregion

	} // End of class TelbezoMulticastGroupListDa

    internal class TelbezoMulticastGroupListDaDescriptor : StructureDescriptor<TelbezoMulticastGroupListDa>
    {
        public TelbezoMulticastGroupListDaDescriptor()
            : base("TelbezoMulticastGroupListDa", "Telbezo Multicast Group List Da", "Holds a list of TELBEZO multicast labels that are user ID and MAC DA", Categories.Telbezo)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoMulticastGroupListDa_LabelsFieldDescriptor(),
            };
        }
    }
	
    /// <summary>
    /// List field descriptor; GetListInfo reports TelbezoMulticastDa as the element type.
    /// </summary>
    internal class TelbezoMulticastGroupListDa_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDa>, TelbezoMulticastGroupListDa>
    {
        public TelbezoMulticastGroupListDa_LabelsFieldDescriptor() : base("Labels", "Labels", "TELBEZO multicast labels") {}

	/// <summary>
	/// Reports TelbezoMulticastDa as the element type of the Labels list to the framework.
	/// </summary>
	public override IListFieldInfo GetListInfo() 
        { 
            return new ListFieldInfo<TelbezoMulticastDa>();
        }

        public override BoundedList<TelbezoMulticastDa> GetValue(TelbezoMulticastGroupListDa parent) { return parent.Labels; }

        public override void SetValue(TelbezoMulticastGroupListDa parent, BoundedList<TelbezoMulticastDa> value) { parent.Labels = value; }

	}
}
