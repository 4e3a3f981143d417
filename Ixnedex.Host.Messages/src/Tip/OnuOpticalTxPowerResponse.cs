using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#pragma warning disable 0219

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manages transmission power for an ONU
	/// </summary>
	public class OnuOpticalTxPowerResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<OnuOpticalTxPowerResponse>
	{
		/// <summary>
		/// Shares ID 428 with OnuOpticalTxPowerRequest so the container can match this reply to its
		/// request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 428; } }	// Necessary for the container Message implementation to find this response


		private MacAddress onu;
		/// <summary>
		/// ONU
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				if (value == Onu) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}


		/// <summary>
		/// Constructs a new OnuOpticalTxPowerResponse
		/// </summary>
		public OnuOpticalTxPowerResponse()
		{
			// The response carries only the ONU ID, which SendResult compares against the request.
			onu = new MacAddress();
		}
		/// <summary>
		/// Determines whether this OnuOpticalTxPowerResponse is equal to another one
		/// </summary>
		/// <param name="other">The other OnuOpticalTxPowerResponse</param>
		/// <returns>Equality</returns>
		public bool Equals(OnuOpticalTxPowerResponse other)
		{
			if (other == null) { return false; }

			// Throws NullReferenceException only if Onu were null, which the constructor and
			// setter prevent.
			return Onu.Equals(other.Onu);
		}

		/// <summary>
		/// Packs this object into a writer. This is the design-time usage scenario of Pack
		/// </summary>
		/// <param name="writer">The writer to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
		}

		/// <summary>
		/// Unpacks this object from a reader. This is the design-time usage scenario of Unpack
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			try { Onu.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Onu"); }
			
		}

		/// <summary>
		/// Gets the length of bytes that this message is packed into
		/// </summary>
		/// <returns>The length of this message, in bytes</returns>
		public virtual int GetByteLength()
		{
			// The reply is just the 6-byte MAC, matching Pack.
			int ret = 0;
			
			// Size of MacAddress
			ret += 6;

			return ret;
		}

		#region Clone Stuff
		/// <summary>
		/// Clone this OnuOpticalTxPowerResponse
		/// </summary>
		/// <returns>The cloned OnuOpticalTxPowerResponse</returns>
		public OnuOpticalTxPowerResponse Clone()
		{
			OnuOpticalTxPowerResponse ret = new OnuOpticalTxPowerResponse();

			ret.Onu = Onu.Clone();
			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion

	}
}
