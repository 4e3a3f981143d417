/*
 * Rule action that clears the CoS of the VLAN layers chosen by a one-byte bitmap. Its Action is
 * fixed at ClearCos. After the base header it packs and unpacks only that bitmap, and on unpack
 * any bytes left in the stream are kept as unparsed.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{ 
	public class OltRuleActionClearCos : OltRuleAction, IEquatable<OltRuleActionClearCos>
	{
		private byte vlanLayerBitmap;

		public OltRuleActionClearCos() {
			vlanLayerBitmap = 0;
			// Sets the command through base.Action directly, since the overriding setter below
			// only accepts ClearCos as a no-op and never stores it.
			base.Action = OltRuleCmd.ClearCos; }

		public OltRuleActionClearCos(
			byte vlanLayerBitmap) : this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
		}

		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set
			{
				if (value == VlanLayerBitmap) return;
				
				vlanLayerBitmap = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VlanLayerBitmap"));
			}
		}

		public override OltRuleCmd Action
		{
			get { return base.Action; }
			// Any other command throws, so an instance can never carry an Action that differs from
			// its type.
			set { if (value != OltRuleCmd.ClearCos) throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearCos"); }
		}
		
		public bool Equals(OltRuleActionClearCos other)
		{
			if (other == null) return false;
			 
			return base.Equals(other) 
			    && VlanLayerBitmap.Equals(other.VlanLayerBitmap); 
		}

		public override bool Equals(OltRuleAction other)
		{
			// The type check stops actions of other subclasses from comparing equal before the
			// cast.
			return other != null && typeof(OltRuleActionClearCos).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionClearCos)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(VlanLayerBitmap);
		}

		public OltRuleActionClearCos CloneSpecific()
		{
			OltRuleActionClearCos target = new OltRuleActionClearCos();

			target.VlanLayerBitmap = VlanLayerBitmap;

			return target;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0; 
			length += 1;
			return length;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			try
			{
				VlanLayerBitmap = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlanLayerBitmap");
			}

			// Stores everything from the current position to the end of the stream. For example,
			// if three bytes follow the header, one goes to the bitmap and two are kept as
			// unparsed.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
