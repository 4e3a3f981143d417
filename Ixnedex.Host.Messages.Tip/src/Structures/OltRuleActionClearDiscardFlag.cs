/*
 * Represents the ClearDiscardFlag rule action, which carries a 16-bit port bitmap after the
 * OltRuleAction data. Pack writes it as a two-byte unsigned value, UnpackClassifiedFields reads it
 * back from the same position, and GetSpecificByteLength reports those two bytes. Equality and
 * cloning compare and copy the same field.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionClearDiscardFlag : OltRuleAction, IEquatable<OltRuleActionClearDiscardFlag>
    {
		private ushort portBitmap;

		public OltRuleActionClearDiscardFlag() : base()
		{// Default constructor
			portBitmap = 0;
			// Uses the base setter directly, so the override that rejects other codes is not
			// consulted.
			base.Action = OltRuleCmd.ClearDiscardFlag;
		}

		// Additional constructors for setting specific fields or subsets
		public OltRuleActionClearDiscardFlag(ushort portBitmap) : this()
		{
			PortBitmap = portBitmap;
		}
		
		// Public properties
		public ushort PortBitmap
		{
			get { return portBitmap; }
			set { portBitmap = value; }
		}
		
		// Implement IEquatable<OltRuleActionClearDiscardFlag>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.ClearDiscardFlag)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ClearDiscardFlag");
				}
			}
		}

		public bool Equals(OltRuleActionClearDiscardFlag other) // IEquatable<OltRuleActionClearDiscardFlag>
		{
			if (((object)other) == null)
				return false;

			if (base.Equals(other))
				return PortBitmap.Equals(other.PortBitmap);
			return false;
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			return (((object)other) == null || !typeof(OltRuleActionClearDiscardFlag).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionClearDiscardFlag)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter stores the ushort little-endian, so a bitmap of 0x0009 goes out as
			// bytes 09 00.
			writer.Write((ushort)PortBitmap);
		}
		
		
		
		
			
			
			
			
			
		public OltRuleActionClearDiscardFlag CloneSpecific()
		{
			var ret = new OltRuleActionClearDiscardFlag();
				ret.PortBitmap = PortBitmap;
			
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += 2; // For PortBitmap
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			// Reads the two bytes in the same little-endian order that Pack writes them.
			PortBitmap = reader.ReadUInt16();
			
			// Whatever follows the bitmap up to the end of the stream is kept in unparsedBytes; at
			// position 6 of an 8-byte stream, that is two bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
