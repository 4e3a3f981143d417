/*
 * Holds the OLT's reply to the TELBEZO fast-leave ability query and converts it to and from bytes.
 * The wire layout is the MAC, counted as 6 bytes, followed by the bitmap in one byte, 7 in all, so
 * Pack, Unpack and GetByteLength must change together. Setters raise PropertyChanged only when a
 * value really changes. Unpack fills the MAC in place without a notification, so only a changed
 * bitmap is announced.
 */
using System;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// Reply to GetTelbezoOnuFastLeaveAbilityRequest, holding the echoed ONU MAC and its ability
	/// bitmap.
	/// </summary>
	public class GetTelbezoOnuFastLeaveAbilityResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuFastLeaveAbilityResponse>
	{
		#region Variables

		MacAddress targetOnu;
		Structures.TelbezoFastLeaveAbilityBitmap abilityBitmap;

		#endregion

		#region Constructor

		public GetTelbezoOnuFastLeaveAbilityResponse()
		{
			targetOnu = new MacAddress();
			abilityBitmap = Structures.TelbezoFastLeaveAbilityBitmap.None;
		}
		#endregion

		#region Properties

		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				// Equality is checked before null: the stored MAC is never null, so a null value
				// fails Equals and then throws. The reference is kept as given, not copied.
				if (object.Equals(value, this.TargetOnu))
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		public Structures.TelbezoFastLeaveAbilityBitmap AbilityBitmap
		{
			get { return abilityBitmap; }
			set
			{
				if (object.Equals(value, this.AbilityBitmap))
					return;

				this.abilityBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AbilityBitmap"));
			}
		}

		#endregion

		#region Implementation

		ushort IMessagePart.MessageID { get { return 0x12C; } }
		#endregion

		#region Generic Implementation

		public bool Equals(GetTelbezoOnuFastLeaveAbilityResponse other)
        {
            if (other == null)
                return false;
			if (!this.TargetOnu.Equals(other.TargetOnu))
				return false;
			if (!this.AbilityBitmap.Equals(other.AbilityBitmap))
				return false;

			return true;
        }
        public override void Pack(BinaryWriter writer)
        {
			this.TargetOnu.Pack(writer);
			// Narrowed to one byte, so only the enum's low eight bits are written.
			writer.Write((byte)this.AbilityBitmap);
		}
        public override void Unpack(BinaryReader reader)
        {
			try { this.TargetOnu.Unpack(reader);}
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
			// Any byte is cast to the enum without validation; a short stream makes ReadByte fail,
			// which surfaces as MessageUnpackException naming the field.
			try { this.AbilityBitmap = (Structures.TelbezoFastLeaveAbilityBitmap)reader.ReadByte();}
			catch(Exception) { throw new MessageUnpackException("AbilityBitmap"); }
		}
        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int length = 0;
			length += 6;
            length ++;
            return length;
        }
        #endregion

        /// <summary>
		/// Makes a deep copy of this <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> object.
		/// </summary>
		/// <returns>A deep copy of the current <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> .</returns>
		public GetTelbezoOnuFastLeaveAbilityResponse Clone()
		{
			GetTelbezoOnuFastLeaveAbilityResponse result = new GetTelbezoOnuFastLeaveAbilityResponse();
			// The MAC is cloned so the copy does not share the instance; the enum copies by
			// assignment.
			result.TargetOnu = this.TargetOnu.Clone();
			result.AbilityBitmap = this.AbilityBitmap;
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
