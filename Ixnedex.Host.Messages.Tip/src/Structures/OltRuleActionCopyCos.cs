/*
 * Represents the CopyCos rule action, which adds a one-byte VLAN layer bitmap and a 16-bit Vid
 * after the OltRuleAction data. Pack writes the bitmap and then Vid, UnpackClassifiedFields reads
 * them in that same order, and GetSpecificByteLength sums their widths. Equality and cloning cover
 * both fields.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionCopyCos : OltRuleAction, IEquatable<OltRuleActionCopyCos>
    {
		private byte vlanLayerBitmap;
		private ushort vid;

		public OltRuleActionCopyCos() : base()
		{// Default constructor
			vlanLayerBitmap = 0;
			vid = 0;
			base.Action = OltRuleCmd.CopyCos;
		}

		// Additional constructors for setting specific fields or subsets
		public OltRuleActionCopyCos(byte vlanLayerBitmap, ushort vid) : this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
			Vid = vid;
		}
		
		// Public properties
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set { vlanLayerBitmap = value; }
		}
		
		public ushort Vid
		{
			get { return vid; }
			set { vid = value; }
		}
		
		// Implement IEquatable<OltRuleActionCopyCos>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.CopyCos)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from CopyCos");
				}
			}
		}

		public bool Equals(OltRuleActionCopyCos other) // IEquatable<OltRuleActionCopyCos>
		{
			if (((object)other) == null)
				return false;

			// Checks in sequence: the base comparison, then the bitmap, then Vid must all match,
			// and the first mismatch returns false.
			if (base.Equals(other))
				if (VlanLayerBitmap.Equals(other.VlanLayerBitmap))
					return Vid.Equals(other.Vid);
			return false;
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			return (((object)other) == null || !typeof(OltRuleActionCopyCos).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionCopyCos)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write((byte)VlanLayerBitmap);
			// Vid goes out little-endian as two bytes, so Vid 100 (0x0064) is written as 64 00
			// after the bitmap byte.
			writer.Write((ushort)Vid);
		}
		
		
		
		
			
			
			
			
			
		public OltRuleActionCopyCos CloneSpecific()
		{
			var ret = new OltRuleActionCopyCos();
				ret.VlanLayerBitmap = VlanLayerBitmap;
				ret.Vid = Vid;
			
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += 1; // For VlanLayerBitmap
			// One byte for the bitmap plus two for Vid gives 3.
			length += 2; // For Vid
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			VlanLayerBitmap = reader.ReadByte();
			
			// Read after the bitmap to match the order used by Pack.
			Vid = reader.ReadUInt16();
			
			// Any bytes after the three specific ones are kept; a 9-byte stream at position 7
			// leaves two.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
