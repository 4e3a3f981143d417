/*
 * Represents the ClearCos rule action, which holds a one-byte VLAN layer bitmap on top of the
 * OltRuleAction data. Pack writes the bitmap after the base data, UnpackClassifiedFields reads it
 * back from that position, and GetSpecificByteLength counts its one byte. CloneSpecific and Equals
 * work over the same single field.
 */
using System;
using System.IO;

using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed partial class OltRuleActionClearCos : OltRuleAction, IEquatable<OltRuleActionClearCos>
    {
		private byte vlanLayerBitmap;

		public OltRuleActionClearCos() : base()
		{// Default constructor
			vlanLayerBitmap = 0;
			base.Action = OltRuleCmd.ClearCos;
		}

		// Additional constructors for setting specific fields or subsets
		public OltRuleActionClearCos(byte vlanLayerBitmap) : this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
		}
		
		// Public properties
		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set { vlanLayerBitmap = value; }
		}
		
		// Implement IEquatable<OltRuleActionClearCos>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				// Only ClearCos is allowed, so the action code stays fixed for the life of the
				// object, and resetting it to ClearCos does nothing.
				if (value != OltRuleCmd.ClearCos)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ClearCos");
				}
			}
		}

		public bool Equals(OltRuleActionClearCos other) // IEquatable<OltRuleActionClearCos>
		{
			if (((object)other) == null)
				return false;

			// Both the base comparison and the bitmap must match for the objects to be equal.
			if (base.Equals(other))
				return VlanLayerBitmap.Equals(other.VlanLayerBitmap);
			return false;
		}

		public override bool Equals(OltRuleAction other) // Used by base class comparisons of any type
		{
			return (((object)other) == null || !typeof(OltRuleActionClearCos).IsAssignableFrom(other.GetType())) ? false : Equals((OltRuleActionClearCos)other);
		}

		// Implement IPackable -- May have base class implementation
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write((byte)VlanLayerBitmap);
		}
		
		
		
		
			
			
			
			
			
		/// <summary>
		/// Builds a new instance, whose constructor sets the action code, and copies the bitmap
		/// onto it.
		/// </summary>
		public OltRuleActionClearCos CloneSpecific()
		{
			var ret = new OltRuleActionClearCos();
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
			
			// Every byte from the current position to the end of the stream is kept as unparsed
			// data.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
    }
}
