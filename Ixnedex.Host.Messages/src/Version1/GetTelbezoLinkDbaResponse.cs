using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

//This file contains our own code to handle messages defined by Ixnedex

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Reply listing the queue sets configured on one link, preceded by the link's MAC.
	/// </summary>
	public class GetTelbezoLinkDbaResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoLinkDbaResponse>
	{
		public GetTelbezoLinkDbaResponse()
		{
			targetMac = new MacAddress();
			// The new list starts with the default bounds, and the QSets setter later accepts only
			// lists with the same bounds.
			qSets = new BoundedList<TelbezoDbaQueueSet>();
		}

		#region Fields
		private MacAddress targetMac;

		private BoundedList<TelbezoDbaQueueSet> qSets;
		#endregion
		#region Public Properties

		public MacAddress TargetMac
		{
			get
			{
				return targetMac;
			}
			set
			{
				if (value == this.TargetMac)
					return;
				if (value == null) throw new ArgumentNullException();

				this.targetMac = value;
				OnPropertyChanged("TargetMac");

			}
		}

		public Byte QSetsCount
		{
			get
			{
				// The count is cast to a byte; the wire format allows at most 255 queue sets.
				return (byte)QSets.Count;
			}
		}

		public BoundedList<TelbezoDbaQueueSet> QSets
		{
			get
			{
				return qSets;
			}
			set
			{
				if (value == this.QSets)
					return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must have the same minimum and maximum sizes, so the size
				// limits cannot be changed by swapping in a different list.
				if (value.MinimumEntries != qSets.MinimumEntries ||
					value.MaximumEntries != qSets.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				this.qSets = value;
				OnPropertyChanged("QSets");

			}
		}

		#endregion

		#region IMessage Members
		UInt16 IMessagePart.MessageID { get { return 226; } }
		#endregion

		#region IEquatable<GetTelbezoLinkDbaResponse> Members

		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(GetTelbezoLinkDbaResponse other)
		{
			if ((Object)other == null)
				return false;

			return this.TargetMac.Equals(other.TargetMac) &&
				this.QSets.EntriesEqual(other.QSets);
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
			// A one-byte count is written before the entries, so Unpack knows how many to read.
			writer.Write(QSetsCount);
			for (int index = 0; index < QSets.Count; index++)
			{
				QSets[index].Pack(writer);
			}
		}

		/// <summary>
		/// Unpacks and reinitializes a GetTelbezoLinkDbaResponse from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetMac");
			}

			byte qSetsCount = 0;
			try
			{
				qSetsCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QSetsCount");
			}

			try
			{
				// The list is cleared before reading, so unpacking replaces the entries instead of
				// adding to them.
				QSets.Clear();
				while (QSets.Count < qSetsCount)
				{
					var obj = new TelbezoDbaQueueSet();
					// Failures other than MessageUnpackException are not caught here and pass
					// through without the QSets path.
					obj.Unpack(reader);
					QSets.Add(obj);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("QSets", ex.FailurePath);
			}
		}

		/// <summary>
		/// Returns the number of bytes in the packed representation of this instance.
		/// </summary>
		/// <returns>the number of bytes in the packed representation of this instance.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;

			length += 6; // TargetMac
			length++; // QSetsCount
			foreach (var obj in QSets)
			{
				// Each queue set counts as 17 bytes; for example, 2 sets give 6 + 1 + 2 × 17 = 41
				// bytes.
				length += 17; // QSets
			}

			return length;
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of GetTelbezoLinkDbaResponse</returns>
		public GetTelbezoLinkDbaResponse Clone()
		{
			var clone = new GetTelbezoLinkDbaResponse();
			clone.TargetMac = TargetMac.Clone();
			// The list clone keeps the same bounds, which is what the QSets setter requires.
			clone.QSets = QSets.Clone();
			return clone;
		}
		/// <summary>
		/// see Clone()
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
