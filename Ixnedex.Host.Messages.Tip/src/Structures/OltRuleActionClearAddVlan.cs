/*
 * Represents the ClearAddVlan rule action, which adds a one-byte VLAN layer bitmap to the
 * OltRuleAction data. Pack writes the base data and then the bitmap, UnpackClassifiedFields reads
 * the bitmap back in that same order, and GetSpecificByteLength reports the one extra byte. The
 * action code is set once in the constructor, and the Action override rejects any change.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionClearAddVlan : OltRuleAction, IEquatable<OltRuleActionClearAddVlan>
    {
		private byte vlanLayerBitmap;

		public OltRuleActionClearAddVlan() : base()
		{// Default constructor
			vlanLayerBitmap = 0;
			// Goes through the base setter, so this class's guarded Action override does not run.
			base.Action = OltRuleCmd.ClearAddVlan;
		}

		// Additional constructors for setting specific fields or subsets
		public OltRuleActionClearAddVlan(byte vlanLayerBitmap) : this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
		}
		
		// Public properties
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set { vlanLayerBitmap = value; }
		}
		
		// Implement IEquatable<OltRuleActionClearAddVlan>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.ClearAddVlan)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ClearAddVlan");
				}
			}
		}

		public bool Equals(OltRuleActionClearAddVlan other) // IEquatable<OltRuleActionClearAddVlan>
		{
			if (((object)other) == null)
				return false;

			// The bitmap is compared only after the base comparison succeeds.
			if (base.Equals(other))
				return VlanLayerBitmap.Equals(other.VlanLayerBitmap);
			return false;
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			// Because the class is sealed, the type test passes only for another
			// OltRuleActionClearAddVlan, and null or any other action gives false.
			return (((object)other) == null || !typeof(OltRuleActionClearAddVlan).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionClearAddVlan)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write((byte)VlanLayerBitmap);
		}
		
		
		
		
			
			
			
			
			
		public OltRuleActionClearAddVlan CloneSpecific()
		{
			var ret = new OltRuleActionClearAddVlan();
				ret.VlanLayerBitmap = VlanLayerBitmap;
			
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length += 1; // For VlanLayerBitmap
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			VlanLayerBitmap = reader.ReadByte();
			
			// Any bytes left after the bitmap are kept; if the reader sits at 4 of 6 bytes after
			// reading the bitmap, two bytes end up in unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
