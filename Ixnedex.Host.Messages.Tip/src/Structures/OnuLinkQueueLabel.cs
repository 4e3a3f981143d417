/*
 * Holds a logical-link MAC address and a 16-bit queue index, and serializes them as a fixed-size
 * record: the MAC's packed form followed by the index. Pack, Unpack and GetByteLength describe the
 * same layout in the same order, so changing one of them means changing all three. Unpack fills
 * the MacAddress object the label already holds, which is why the default constructor always
 * creates one.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OnuLinkQueueLabel : PackableBase, ICustomType, ICloneable, IEquatable<OnuLinkQueueLabel>
	{
		#region Private Data Members

		private MacAddress linkMac;
		private UInt16 queueIndex;

		#endregion

		#region Constructors

		/// <summary>
		/// Starts with a new MacAddress so that Unpack and Pack always have an object to work on.
		/// </summary>
		public OnuLinkQueueLabel()
		{
			linkMac = new MacAddress();
			queueIndex = 0;
		}

		/// <summary>
		/// Runs the default constructor first, then assigns through the properties, so a null
		/// linkMac throws ArgumentNullException.
		/// </summary>
		public OnuLinkQueueLabel(MacAddress linkMac, UInt16 queueIndex)
			: this()
		{
			LinkMac = linkMac;
			QueueIndex = queueIndex;
		}

		#endregion

		#region Public Properties

		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				else
				{
					linkMac = value;
				}
			}
		}

		public UInt16 QueueIndex
		{
			get { return queueIndex; }
			set { queueIndex = value; }
		}

		#endregion

		#region PackableBase Members

		/// <summary>
		/// Returns false for null. Otherwise it compares LinkMac through Object.Equals, which
		/// defers to MacAddress's own equality, and compares QueueIndex by value.
		/// </summary>
		public bool Equals(OnuLinkQueueLabel other)
		{
			if (other == null)
			{
				return false;
			}

			return Object.Equals(LinkMac, other.LinkMac) &&
				Object.Equals(QueueIndex, other.QueueIndex);
		}

		public override void Pack(BinaryWriter writer)
		{
			LinkMac.Pack(writer);
			// BinaryWriter writes the UInt16 as two little-endian bytes after the MAC.
			writer.Write(QueueIndex);
		}

		/// <summary>
		/// Takes LinkMac.Clone() for the new label, so the LinkMac setter throws if that call
		/// returns null.
		/// </summary>
		public OnuLinkQueueLabel Clone()
		{
			OnuLinkQueueLabel clone = new OnuLinkQueueLabel();
			clone.LinkMac = LinkMac.Clone();
			clone.QueueIndex = QueueIndex;
			return clone;
		}

		public int GetByteLength()
		{
			// The size is fixed at 6 + 2 = 8 bytes whatever values are held.
			Int32 byteLength = 0;

			byteLength += 6;    // LinkMac
			byteLength += 2;    // QueueIndex
			return byteLength;
		}

		public override void Unpack(BinaryReader reader)
		{
			// Fills the existing LinkMac in place, then reads the index. The read order must match
			// Pack.
			LinkMac.Unpack(reader);
			QueueIndex = reader.ReadUInt16();
		}

		#endregion

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
