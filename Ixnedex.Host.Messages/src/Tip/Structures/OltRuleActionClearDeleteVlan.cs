using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the OltRuleActionClearDeleteVlan class.
	/// </summary>
    public class OltRuleActionClearDeleteVlan : OltRuleAction, IEquatable<OltRuleActionClearDeleteVlan>
    {
		/// <summary>
		/// A rule action with one payload byte, a bitmap naming which VLAN layers to clear or
		/// delete.
		/// </summary>
		private Byte vlanLayerBitmap;

		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionClearDeleteVlan()
		{
			vlanLayerBitmap = 0;
			
			// Fixes the command in the base class; the Action override below then refuses any
			// other command.
			base.Action = OltRuleCmd.ClearDeleteVlan;
		}

		/// <summary>
		/// Initialize a new instance with the given values.
		/// </summary>
		public OltRuleActionClearDeleteVlan(Byte vlanLayerBitmap) : this()
		{
            this.VlanLayerBitmap = vlanLayerBitmap;
		}

		/// <summary>
		/// Gets or sets the VLAN layer bitmap field.
		/// </summary>
		/// <value>The VLAN layer bitmap value.</value>
		public Byte VlanLayerBitmap
		{
			get
			{
				return vlanLayerBitmap;
			}
			set
			{
				if (value == this.VlanLayerBitmap)
					return;
				
				this.vlanLayerBitmap = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
			}
		}
        /// <summary>
        /// Gets or sets the Rule Action Command.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            // The setter never stores anything; it only throws when another command is given, so
            // the value set in the constructor stays.
            set
            {
                if (value != OltRuleCmd.ClearDeleteVlan)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearDeleteVlan");
            }
        }

		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public bool Equals(OltRuleActionClearDeleteVlan other)
		{			
			if (other == null)
				return false;
			
			return base.Equals(other) && ((this.VlanLayerBitmap.Equals(other.VlanLayerBitmap)));
		}
		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public override bool Equals(OltRuleAction other)
		{
			// Accepts the other action only when it is this type or derives from it; any other
			// action type compares unequal.
			return other != null && typeof(OltRuleActionClearDeleteVlan).IsAssignableFrom(other.GetType()) && this.Equals((OltRuleActionClearDeleteVlan)other);
			
		}

		#region Packable Interface

		/// <summary>
		/// Packs the current object into a <see cref="BinaryWriter"/>, which ultimately packs the object into a byte array.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to pack the object into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The base class writes its own fields first, then this action's one byte follows.
			base.Pack(writer);
			
			writer.Write(this.VlanLayerBitmap);
		}

        /// <summary>
        /// Create a copy of the current object for only this type, without the base object data.
        /// </summary>
        /// <returns>
        /// A copy of this object.
        /// </returns>
        /// <remarks>This function creates a copy of the current object. The difference from the standard <see cref="Object.MemberwiseClone"/> is that this is a deep copy, meaning all dependent objects are also cloned.</remarks>
        public OltRuleActionClearDeleteVlan CloneSpecific()
        {
            // Copies only this type's field; the Action is restored by the constructor, not
            // copied.
            OltRuleActionClearDeleteVlan clone = new OltRuleActionClearDeleteVlan();
            clone.VlanLayerBitmap = this.VlanLayerBitmap;
            return clone;
        }

		/// <summary>
		/// Gets the length in bytes of the data in this object.
		/// </summary>
		/// <returns>A value indicating the length of the data in the packed object.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// One byte for VlanLayerBitmap, matching what Pack writes after the base data.
			length +=1;
			return length;
		}

		/// <summary>
		/// Unpacks the current object from a <see cref="BinaryReader"/>.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> to pack the object from.</param>
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			try { this.VlanLayerBitmap = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("VlanLayerBitmap"); }
			// Any bytes left after the bitmap are kept in unparsedBytes instead of being dropped.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
	}
}
