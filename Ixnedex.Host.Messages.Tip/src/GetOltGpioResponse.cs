/*
 * Holds the message 72 reply: the pin index that was queried, plus its direction and logic level.
 * It packs to three bytes in a fixed order and can be turned into a set request carrying the same
 * three values.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltGpioResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetOltGpioResponse>
	{
		#region Constructors
		public GetOltGpioResponse()
			:base()
		{
			pinIdx = 0;
			// A new object reads as pin 0, Input and false until Unpack or the setters change it.
			dir = OltLegacyGpioDir.Input;
			val = false;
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
		private OltLegacyGpioDir dir;
		public OltLegacyGpioDir Dir 
		{
			get
			{
				return this.dir; 
			}
			set
			{
				this.dir = value; 
			}
		}
		private bool val;
		public bool Val 
		{
			get
			{
				return this.val; 
			}
			set
			{
				this.val = value; 
			}
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				return 72; 
			}
		}
		#endregion
		
		#region Methods
		public bool Equals(GetOltGpioResponse other)
		{
			if(other == null)
			{
				return false;
			}

			return (
				PinIdx.Equals(other.PinIdx) &&
				Dir.Equals(other.Dir) &&
				Val.Equals(other.Val) &&
				true
			);
		}
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(PinIdx);
			// The enum goes out as a single byte, so its values must fit in 0 to 255; Unpack casts
			// the byte back.
			writer.Write((byte)Dir);
			// BinaryWriter writes a bool as one byte, 1 for true and 0 for false, which
			// GetByteLength counts as one.
			writer.Write(Val);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			PinIdx = reader.ReadByte();
			Dir = (OltLegacyGpioDir)reader.ReadByte();
			Val = reader.ReadBoolean();
		}
		
		public int GetByteLength()
		{
			int len = 0;

			len += 1;
			len += 1;
			len += 1;
			return len;
		}
		
		public GetOltGpioResponse Clone()
		{
			GetOltGpioResponse dest = new GetOltGpioResponse();
			dest.PinIdx = this.PinIdx;
			dest.Dir = this.Dir;
			dest.Val = this.Val;
			return dest;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Lets a GPIO state that was read be written back: all three fields copy across into a
		/// message 73 request.
		/// </summary>
		public SetOltGpioRequest ToSetRequest()
		{
			SetOltGpioRequest dest = new SetOltGpioRequest();
			dest.PinIdx = this.PinIdx;
			dest.Dir = this.Dir;
			dest.Val = this.Val;
			return dest;
		}
		
		#endregion
	}
}
