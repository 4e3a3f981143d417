/*
 * Represents the message 73 reply, which carries only the pin index that was set, packed as one
 * byte.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltGpioResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetOltGpioResponse>
	{
		#region Constructors
		public SetOltGpioResponse()
			:base()
		{
			pinIdx = 0;
		}
		#endregion
		
		#region Properties
		private byte pinIdx;
		public byte PinIdx 
		{
			get
			{
				return this.pinIdx; 
			}
			set
			{
				this.pinIdx = value; 
			}
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				return 73; 
			}
		}
		#endregion
		
		#region Methods
		public bool Equals(SetOltGpioResponse other)
		{
			if(other == null)
			{
				return false;
			}

			return (
				PinIdx.Equals(other.PinIdx) &&
				true
			);
		}
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Writes a single byte, matching Unpack and the length of 1 from GetByteLength.
			writer.Write(PinIdx);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			PinIdx = reader.ReadByte();
		}
		
		public int GetByteLength()
		{
			int len = 0;

			len += 1;
			return len;
		}
		
		public SetOltGpioResponse Clone()
		{
			SetOltGpioResponse dest = new SetOltGpioResponse();
			dest.PinIdx = this.PinIdx;
			return dest;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds a get request for the same pin, the reverse of GetOltGpioRequest.ToSetResponse;
		/// the pin index is the only data available to copy.
		/// </summary>
		public GetOltGpioRequest ToGetRequest()
		{
			GetOltGpioRequest dest = new GetOltGpioRequest();
			dest.PinIdx = this.PinIdx;
			return dest;
		}
		
		#endregion
	}
}
