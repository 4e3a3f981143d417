using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  Holds a list of TELBEZO multicast labels that are user ID, MAC DA and VID
	/// </summary>
	public class TelbezoMulticastGroupListDaVid : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDaVid>
	{
		/// <summary>
		///  Default Constructor.  Initializes object to a default state.
		/// </summary>
		public TelbezoMulticastGroupListDaVid()
		{
			// The label type is set through the base property because this class's override
			// rejects every value other than IdDaVid.
			labels = new BoundedList<TelbezoMulticastDaVid>();
			base.LblType = TelbezoMulticastLabelType.IdDaVid;
		}
		
		/// <summary>
		///  Initializes object with optional collection values
		/// </summary>
		/// <param name="labels">Labels</param>
		public TelbezoMulticastGroupListDaVid(IEnumerable<TelbezoMulticastDaVid> labels) :
			this()
		{
			Labels.AddRange(labels);
		}
		
		/// <summary>
		///  Initializes object with optional collection values
		/// </summary>
		/// <param name="labels">Labels</param>
		public TelbezoMulticastGroupListDaVid(params TelbezoMulticastDaVid[] labels) :
			this()
		{
			Labels.AddRange(labels);
		}
		
		private BoundedList<TelbezoMulticastDaVid> labels;
		/// <summary>
		///  Labels
		/// </summary>
		public BoundedList<TelbezoMulticastDaVid> Labels
		{
			get { return labels; }
			set
			{
				// Assigning the current list is a no-op and raises no change notification.
				if (value == Labels) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must keep the same entry bounds, so a caller cannot widen or
				// narrow the allowed count by swapping lists.
				if(value.MinimumEntries != labels.MinimumEntries || value.MaximumEntries!= labels.MaximumEntries)
				  throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				labels = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Labels"));
			}
		}
		
		
		public override TelbezoMulticastLabelType LblType
		{
			get { return base.LblType; }
			set
			{
				if (value != TelbezoMulticastLabelType.IdDaVid) 
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
			}
		}
		
		/// <summary>
		///  Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns>
		/// True if the specified object is equal to this instance; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoMulticastGroupListDaVid other)
		{
			if(other == null) return false;
			
			return base.Equals(other) && Labels.EntriesEqual(other.Labels);
		}
		
		public override bool Equals(TelbezoMulticastGroupListBase other)
		{
			// Subclasses of this type also compare by their labels; any other list type is
			// unequal.
			return other != null && typeof(TelbezoMulticastGroupListDaVid).IsAssignableFrom(other.GetType()) && 
				Equals((TelbezoMulticastGroupListDaVid)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Labels are written back to back with no count prefix, so the reader infers the count
			// from the remaining stream length.
			for (int i = 0; i < Labels.Count; i++)
				Labels[i].Pack(writer);
		}
		
		
		public TelbezoMulticastGroupListDaVid CloneSpecific()
		{
			TelbezoMulticastGroupListDaVid ret = new TelbezoMulticastGroupListDaVid();
			ret.Labels = Labels.Clone();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int ret = 0;
			// Each label is counted as 10 bytes; two labels give 20.
			ret += 10*Labels.Count;
			return ret;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Labels.Clear();
				// Every byte left in the stream is read as labels, so this must be the last thing
				// in its buffer; a trailing partial label fails the unpack.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
				TelbezoMulticastDaVid temp = new TelbezoMulticastDaVid();
				temp.Unpack(reader);
				Labels.Add(temp);

				}
			}
			catch(MessageUnpackException ex)
			{
				// The failure is rethrown under the field name "Labels", keeping the inner failure
				// path.
				throw new MessageUnpackException("Labels", ex.FailurePath);
			}
				
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
