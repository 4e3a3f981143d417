using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Single IGMP group info for add/get operations
	/// </summary>
	public class IgmpOneGroupAddGet : PackableNotifyBase, ICustomType, IEquatable<IgmpOneGroupAddGet>
	{

		private MulticastGroupLabel mcastLabel;

		private MulticastGroupJoinState joinState;

		private BoundedList<OltQueueLabel> queues;

		/// <summary>
		/// Constructs a message object with default values.
		/// </summary>
		public IgmpOneGroupAddGet()
		{
			mcastLabel = new MulticastGroupLabel();
			joinState = MulticastGroupJoinState.None;
			// The list is bounded to at most two queues; these bounds are fixed because the Queues
			// setter rejects lists with different bounds.
			queues = new BoundedList<OltQueueLabel>(-1,2);
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public IgmpOneGroupAddGet(MulticastGroupLabel mcastLabel, MulticastGroupJoinState joinState, IEnumerable<OltQueueLabel> queues)
			: this()
		{
			McastLabel = mcastLabel;
			JoinState = joinState;
			Queues.AddRange(queues);
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public IgmpOneGroupAddGet(MulticastGroupLabel mcastLabel, MulticastGroupJoinState joinState, params OltQueueLabel[] queues)
			: this()
		{
			McastLabel = mcastLabel;
			JoinState = joinState;
			Queues.AddRange(queues);
		}

		/// <summary>
		/// Mutlicast group label
		/// </summary>
		public MulticastGroupLabel McastLabel
		{
			get { return mcastLabel; }
			set
			{
				// A same-reference assignment is ignored; a different but equal label still
				// replaces the field and raises a notification.
				if (ReferenceEquals(value, McastLabel)) return;
				if (value == null) throw new ArgumentNullException();
				mcastLabel = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("McastLabel"));
			}
		}

		/// <summary>
		/// Join mode/state for the IPMC group
		/// </summary>
		public MulticastGroupJoinState JoinState
		{
			get { return joinState; }
			set
			{
				if (value == JoinState) return;
				joinState = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JoinState"));
			}
		}

		/// <summary>
		/// Number of elements in Queues
		/// </summary>
		public Byte QueuesCount 
		{
			// The count is written as a single byte; with at most two queues it always fits.
			get { return (Byte)Queues.Count; }
		}

		/// <summary>
		/// Path/queues that have been joined
		/// </summary>
		public BoundedList<OltQueueLabel> Queues
		{
			get { return queues; }
			set
			{
				if (ReferenceEquals(value, Queues)) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must have the same bounds of at most two entries.
				if (value.MinimumEntries != queues.MinimumEntries || value.MaximumEntries != queues.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				queues = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Queues"));
			}
		}

		#region IEquatable implementation

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet" /> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet" /> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet" /> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(IgmpOneGroupAddGet other)
		{
			if (ReferenceEquals(other, null)) return false;
			return McastLabel.Equals(other.McastLabel)
				&& JoinState.Equals(other.JoinState)
				&& Queues.EntriesEqual(other.Queues); 
		}
		#endregion

		#region IPackable implementation

		/// <summary>
		/// Writes the current state of the object to a byte stream.
		/// </summary>
		/// <param name="writer">
		/// A <see cref="System.IO.BinaryWriter"/> used to write the byte
		/// representation of the object to a stream.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			McastLabel.Pack(writer);
			// The join state goes on the wire as one byte, so its enum values must fit in a byte.
			writer.Write((Byte)JoinState);
			writer.Write(QueuesCount);
			for (int i0 = 0; i0 < Queues.Count; i0++)
			{
				Queues[i0].Pack(writer);
			}
		}
		#endregion

		#region ICloneable implementation

		/// <summary>
		/// Creates a clone (deep copy) of the current object.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public IgmpOneGroupAddGet Clone()
		{
			var other = new IgmpOneGroupAddGet();
			other.McastLabel = McastLabel.Clone();
			other.JoinState = JoinState;
			// The queue list is cloned, so the copy keeps the same bounds and passes the setter's
			// check.
			other.Queues = Queues.Clone();
			return other;
		}
		#endregion

		#region IHasByteLength implementation

		/// <summary>
		/// Returns the number of bytes that the current object will take when written to a BinaryStream object.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += ((IHasByteLength)McastLabel).GetByteLength();
			length += 1; // JoinState
			length += 1; // QueuesCount
			// Each queue label is counted as 4 bytes; for example, a 6-byte label with two queues
			// gives 6 + 1 + 1 + 8 = 16.
			length += 4*Queues.Count;
			return length;
		}
		#endregion

		#region PackableBase implementation

		/// <summary>
		/// Reads the byte stream and populates the fields of the object with the retrieved bytes.
		/// </summary>
		/// <param name="reader">A <see cref="System.IO.BinaryReader"/> used to access the byte stream.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				McastLabel.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("McastLabel", e.FailurePath);
			}
			try
			{
				// Any byte is cast to the enum without a range check, so undefined join states are
				// kept as read.
				JoinState = (MulticastGroupJoinState)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("JoinState");
			}
			Byte count = 0;
			try
			{
				count = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QueuesCount");
			}
			try
			{
				// Clearing first means a count above the list's maximum fails when Add is called,
				// not before.
				Queues.Clear();
				while (Queues.Count < count)
				{
					// read next entry
					OltQueueLabel newEntry = new OltQueueLabel();
					newEntry.Unpack(reader);
					Queues.Add(newEntry);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Queues", e.FailurePath);
			}
		}
		#endregion

		#region System.ICloneable implementation
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

	}
}
