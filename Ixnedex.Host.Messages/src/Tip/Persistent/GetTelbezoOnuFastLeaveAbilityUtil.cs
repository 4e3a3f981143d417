/*
 * Keeps a local copy of one ONU's fast-leave ability and refreshes it from an OLT. TryGet builds a
 * fresh request from TargetOnu and sends it over the stored connection. On success it copies the
 * response's MAC and bitmap into this object. Get runs TryGet and then calls ThrowErrorExceptions
 * on the result. Equals, Pack and Unpack leave out the connection and handle the two data fields
 * in the same order and widths as the response.
 */
using System;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetTelbezoOnuFastLeaveAbilityUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuFastLeaveAbilityUtil>
    {
        OltCommunication olt;

		MacAddress targetOnu;
		Structures.TelbezoFastLeaveAbilityBitmap abilityBitmap;

		public GetTelbezoOnuFastLeaveAbilityUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			targetOnu = new MacAddress();
			abilityBitmap = Structures.TelbezoFastLeaveAbilityBitmap.None;
		}
        /// <summary>
        /// Leaves the connection null; one must be supplied before TryGet, since TrySend calls Send
        /// on it.
        /// </summary>
        public GetTelbezoOnuFastLeaveAbilityUtil() : this((OltCommunication)null) { }
		
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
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
		
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // On success TryGet has already copied the fields before ThrowErrorExceptions looks at
            // the result; on failure nothing was copied.
            TryGet().ThrowErrorExceptions();
        }

		public GetTelbezoOnuFastLeaveAbilityRequest.SendResult TryGet()
		{
			var tempRequest = new GetTelbezoOnuFastLeaveAbilityRequest();

			tempRequest.TargetOnu = this.TargetOnu;

			// The SendResult constructor throws IDFieldMismatchException if the echoed TargetOnu
			// differs, so even this Try form can throw.
			GetTelbezoOnuFastLeaveAbilityRequest.SendResult result = tempRequest.TrySend(olt);
            // Fields change only on success, so a failed exchange keeps the previous bitmap.
            if (result.IsSuccess)
            {
				this.TargetOnu = result.Response.TargetOnu;
				this.AbilityBitmap = result.Response.AbilityBitmap;
			}
			return result;
		}


        public GetTelbezoOnuFastLeaveAbilityUtil Clone()
        {
            // The clone shares the connection but owns its own MAC copy.
            GetTelbezoOnuFastLeaveAbilityUtil temp = new GetTelbezoOnuFastLeaveAbilityUtil(this.olt);
			temp.TargetOnu = this.TargetOnu.Clone();
			temp.AbilityBitmap = this.AbilityBitmap;
            return temp;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        public bool Equals(GetTelbezoOnuFastLeaveAbilityUtil other)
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
			writer.Write((byte)this.AbilityBitmap);
		}
        public override void Unpack(BinaryReader reader)
        {
			try { this.TargetOnu.Unpack(reader);}
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
			try { this.AbilityBitmap = (Structures.TelbezoFastLeaveAbilityBitmap)reader.ReadByte();}
			catch(Exception) { throw new MessageUnpackException("AbilityBitmap"); }
		}
    }
}
