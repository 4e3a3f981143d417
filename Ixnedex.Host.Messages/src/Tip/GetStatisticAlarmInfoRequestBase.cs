using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Common fields of a statistic alarm information request
	/// </summary>
	public class GetStatisticAlarmInfoRequestBase : PackableNotifyBase, IEquatable<GetStatisticAlarmInfoRequestBase>
	{

		private TaggedLabelBase target;

		private StatId stat;

		/// <summary>
		/// Constructs a message object with default values.
		/// </summary>
		public GetStatisticAlarmInfoRequestBase()
		{
			// An unknown tagged label is the default target until a real one is assigned or
			// unpacked.
			target = new TaggedLabelUnknown();
			stat = new StatId();
		}

		/// <summary>
		/// Constructs a message object with the supplied values.
		/// </summary>
		public GetStatisticAlarmInfoRequestBase(TaggedLabelBase target, StatId stat)
			: this()
		{
			Target = target;
			Stat = stat;
		}

		/// <summary>
		/// Label of target object
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				// Only a new reference is stored; an equal but distinct object still replaces the
				// field and raises a notification.
				if (ReferenceEquals(value, Target)) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Statistic Id
		/// </summary>
		public StatId Stat
		{
			get { return stat; }
			set
			{
				if (ReferenceEquals(value, Stat)) return;
				if (value == null) throw new ArgumentNullException();
				stat = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Stat"));
			}
		}

		#region IEquatable implementation

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase" /> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase"/>.
		/// </summary>
		/// <param name="other">
		/// The <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase" /> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase" /> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.GetStatisticAlarmInfoRequestBase"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(GetStatisticAlarmInfoRequestBase other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Equality depends on the concrete label's Equals, so labels of different tagged kinds
			// compare through that override.
			return Target.Equals(other.Target)
				&& Stat.Equals(other.Stat); 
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
			// The target is written first and the statistic second; Unpack reads them in the same
			// order.
			Target.Pack(writer);
			Stat.Pack(writer);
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
				// The target is replaced by a new instance whose concrete type comes from the
				// stream, unlike Stat, which is filled in place.
				Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			try
			{
				Stat.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Stat", e.FailurePath);
			}
		}
		#endregion

		#region IHasByteLength implementation

		/// <summary>
		/// Returns the number of bytes that the object will take when written to a BinaryStream object.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// The length depends on the concrete target label, so it can change when Target is
			// replaced.
			length += ((IHasByteLength)Target).GetByteLength();
			length += ((IHasByteLength)Stat).GetByteLength();
			return length;
		}
		#endregion

	}
}
