using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the OltRuleActionSetMulticastLink class.
	/// </summary>
    public class OltRuleActionSetMulticastLink : OltRuleAction, IEquatable<OltRuleActionSetMulticastLink>
    {
		/// <summary>
		/// A rule action with two 16-bit values, a domain ID and a multicast link offset within
		/// that domain.
		/// </summary>
		private UInt16 domainID;
		private UInt16 mcastLinkOffset;

		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionSetMulticastLink()
		{
			domainID = 0;
			mcastLinkOffset = 0;
			
			// Fixes the command; the Action override rejects any other value.
			base.Action = OltRuleCmd.SetMulticastLink;
		}

		/// <summary>
		/// Initialize a new instance with the given values.
		/// </summary>
		public OltRuleActionSetMulticastLink(UInt16 domainID, UInt16 mcastLinkOffset) : this()
		{
            this.DomainID = domainID;
            this.McastLinkOffset = mcastLinkOffset;
		}

		/// <summary>
		/// Gets or sets the domain ID field.
		/// </summary>
		/// <value>The domain ID value.</value>
		public UInt16 DomainID
		{
			get
			{
				return domainID;
			}
			set
			{
				if (value == this.DomainID)
					return;
				
				this.domainID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
			}
		}

		/// <summary>
		/// Gets or sets the mcast link offset field.
		/// </summary>
		/// <value>The mcast link offset value.</value>
		public UInt16 McastLinkOffset
		{
			get
			{
				return mcastLinkOffset;
			}
			set
			{
				if (value == this.McastLinkOffset)
					return;
				
				this.mcastLinkOffset = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("McastLinkOffset"));
			}
		}
        /// <summary>
        /// Gets or sets the Rule Action Command.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetMulticastLink is accepted, and even then nothing is stored.
                if (value != OltRuleCmd.SetMulticastLink)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetMulticastLink");
            }
        }

		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public bool Equals(OltRuleActionSetMulticastLink other)
		{			
			if (other == null)
				return false;
			
			return base.Equals(other) && ((this.DomainID.Equals(other.DomainID)) && (this.McastLinkOffset.Equals(other.McastLinkOffset)));
		}
		/// <summary>
		/// Checks if the two objects are equal, bitwise.  If they are equal, returns true, otherwise, returns false.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if the two objects are equal, otherwise false.</returns>
		public override bool Equals(OltRuleAction other)
		{
			// Requires this type or a subclass of it before comparing the two fields.
			return other != null && typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(other.GetType()) && this.Equals((OltRuleActionSetMulticastLink)other);
			
		}

		#region Packable Interface

		/// <summary>
		/// Packs the current object into a <see cref="BinaryWriter"/>, which ultimately packs the object into a byte array.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to pack the object into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Base fields come first, then the two UInt16 values.
			base.Pack(writer);
			
			// BinaryWriter writes each UInt16 as two bytes, low byte first; for example 0x0102 is
			// written as 02 01.
			writer.Write(this.DomainID);
			writer.Write(this.McastLinkOffset);
		}

        /// <summary>
        /// Create a copy of the current object for only this type, without the base object data.
        /// </summary>
        /// <returns>
        /// A copy of this object.
        /// </returns>
        /// <remarks>This function creates a copy of the current object. The difference from the standard <see cref="Object.MemberwiseClone"/> is that this is a deep copy, meaning all dependent objects are also cloned.</remarks>
        public OltRuleActionSetMulticastLink CloneSpecific()
        {
            // The clone gets its command from the constructor; only the two fields are copied.
            OltRuleActionSetMulticastLink clone = new OltRuleActionSetMulticastLink();
            clone.DomainID = this.DomainID;
            clone.McastLinkOffset = this.McastLinkOffset;
            return clone;
        }

		/// <summary>
		/// Gets the length in bytes of the data in this object.
		/// </summary>
		/// <returns>A value indicating the length of the data in the packed object.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// Two bytes each for DomainID and McastLinkOffset: 4 bytes after the base data.
			length +=2;
			length +=2;
			return length;
		}

		/// <summary>
		/// Unpacks the current object from a <see cref="BinaryReader"/>.  This conversion follows the specified mapping.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader"/> to pack the object from.</param>
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// Reads in the same order and byte order as Pack: DomainID, then McastLinkOffset, each
			// low byte first.
			try { this.DomainID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DomainID"); }
			try { this.McastLinkOffset = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("McastLinkOffset"); }
			// Leftover bytes after the two fields are kept in unparsedBytes.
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
