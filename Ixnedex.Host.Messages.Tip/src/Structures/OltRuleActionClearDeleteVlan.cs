/*
 * Represents the ClearDeleteVlan rule action, whose only field of its own is a one-byte VLAN layer
 * bitmap after the OltRuleAction data. Pack, UnpackClassifiedFields and GetSpecificByteLength must
 * agree on that single byte and on its place after the base data, and Equals, CloneSpecific and
 * Clone cover the same field. The action code is set in the constructor and cannot be changed
 * through the Action property.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionClearDeleteVlan : OltRuleAction, IEquatable<OltRuleActionClearDeleteVlan>
    {
		private byte vlanLayerBitmap;

		public OltRuleActionClearDeleteVlan() : base()
		{// Default constructor
			vlanLayerBitmap = 0;
			// Set through base.Action, which bypasses the guard in this class's Action override.
			base.Action = OltRuleCmd.ClearDeleteVlan;
		}

		// Additional constructors for setting specific fields or subsets
		public OltRuleActionClearDeleteVlan(byte vlanLayerBitmap) : this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
		}
		
		// Public properties
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set { vlanLayerBitmap = value; }
		}
		
		// Implement IEquatable<OltRuleActionClearDeleteVlan>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.ClearDeleteVlan)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ClearDeleteVlan");
				}
			}
		}

		public bool Equals(OltRuleActionClearDeleteVlan other) // IEquatable<OltRuleActionClearDeleteVlan>
		{
			if (((object)other) == null)
				return false;

			if (base.Equals(other))
				return VlanLayerBitmap.Equals(other.VlanLayerBitmap);
			return false;
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			// Because the class is sealed, only another OltRuleActionClearDeleteVlan reaches the
			// typed comparison, and null or any other action type gives false.
			return (((object)other) == null || !typeof(OltRuleActionClearDeleteVlan).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionClearDeleteVlan)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// One byte follows whatever the base class packs, so a change here needs a matching
			// change in UnpackClassifiedFields and GetSpecificByteLength.
			writer.Write((byte)VlanLayerBitmap);
		}
		
		
		
		
			
			
			
			
			
		public OltRuleActionClearDeleteVlan CloneSpecific()
		{
			var ret = new OltRuleActionClearDeleteVlan();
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
			
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
