using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{	
	/// <summary>
    /// SetTelbezo21H248RtpTidConfigurationResponse : Set TELBEZO 2.1 H248 RTP TID Configuration
	/// </summary>
	public class SetTelbezo21H248RtpTidConfigurationResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<SetTelbezo21H248RtpTidConfigurationResponse>
	{ 
		/// <summary>
		/// The response carries only the target MAC, which SendResult compares against the request.
		/// </summary>
		private Utilities.MacAddress targetOnu;

		/// <summary>
        /// SetTelbezo21H248RtpTidConfigurationResponse : Set TELBEZO 2.1 H248 RTP TID Configuration
		/// </summary>
		public SetTelbezo21H248RtpTidConfigurationResponse()
		{
			targetOnu = new Utilities.MacAddress();
		}
		
		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public Utilities.MacAddress TargetOnu 
		{
			get { return targetOnu; } 
			set
			{ 
				if (value == TargetOnu) return; 
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				targetOnu = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
			} 
		}

		/// <summary>
		/// Must stay 614 to match the request this response answers.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 614; } }

        public bool Equals(SetTelbezo21H248RtpTidConfigurationResponse other)
		{
			if (other == null)
				return false;
			if (!TargetOnu.Equals(other.TargetOnu))
				return false;
			return true; 
		}

		/// <summary>
		/// The wire form is only the 6-byte MAC, matching GetByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
		}

		/// <summary>
		/// Unpack this message from an existing stream.
		/// </summary>
		/// <param name="reader">A reader to unpack from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetOnu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
		}

		public virtual int GetByteLength()
		{
			int length=0; 
			length += 6; // TargetOnu
			return length;
		}

		/// <summary>
		/// The MAC is cloned so the copy does not share a mutable address with the original.
		/// </summary>
		public SetTelbezo21H248RtpTidConfigurationResponse Clone()
		{
			SetTelbezo21H248RtpTidConfigurationResponse theClone = new SetTelbezo21H248RtpTidConfigurationResponse();
			theClone.TargetOnu = this.TargetOnu.Clone();
			return theClone;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
    }
}
