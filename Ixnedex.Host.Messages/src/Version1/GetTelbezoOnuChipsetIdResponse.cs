namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Version1.Structures;

	using Utilities;
 
	using Ixnedex.Host.MessageFramework;


	/// <summary>
	/// GetTelbezoOnuChipsetId message's response part.
	/// </summary>
	public class GetTelbezoOnuChipsetIdResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuChipsetIdResponse>
	{
		/// <summary>
		/// Backing store for OnuMac Property
		/// </summary>
		MacAddress onuMac;
		/// <summary>
		/// Backing store for Param Property
		/// </summary>
		TelbezoOnuChipsetIdParams param;
		
		/// <summary>
		/// Public default constructor for GetTelbezoOnuChipsetIdResponse.
		/// Initializes members to the default values.
		/// </summary>
		public GetTelbezoOnuChipsetIdResponse()
		{
			// Both fields start non-null so Pack, Equals and Clone need no null checks.
			onuMac = new MacAddress();
			param = new TelbezoOnuChipsetIdParams();
		}
		
		/// <summary>
		/// Gets or sets the OnuMac property.
		/// </summary>
		public MacAddress OnuMac
		{
			get
			{
				return this.onuMac;
			}
			set
			{
				if (value == this.OnuMac)
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.onuMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		/// <summary>
		/// Gets or sets the Param property.
		/// </summary>
		public TelbezoOnuChipsetIdParams Param
		{
			get
			{
				return this.param;
			}
			set
			{
				if (value == this.Param)
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.param = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		
		#region IMessagePart Interface
		/// <summary>
		/// Gets the MessageId for this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// This must match the request's MessageID, 234.
			get { return 234; }
		}
		#endregion
		
		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuChipsetId to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetTelbezoOnuChipsetIdResponse other)
		{
			if (other == null)
			{
				return false;
			}
			
			// The echoed OnuMac is part of equality along with Param.
			return (this.OnuMac.Equals(other.OnuMac)
				&& this.Param.Equals(other.Param));
		}

		/// <summary>
		/// Pack message into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The echoed MAC comes first, then Param; Unpack reads in the same order.
			this.OnuMac.Pack(writer);
			((PackableBase)this.Param).Pack(writer);
		}

		/// <summary>
		/// Unpack message from binary data.
		/// </summary>
		/// <param name="reader">BinaryReader to read data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// A failure reading the MAC is reported as OnuMac without an inner path.
				this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}

			try
			{
				((PackableBase)this.Param).Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// A Param failure keeps its nested path under Param.
				throw new MessageUnpackException("Param", e.FailurePath);
			}
		}
		
		
		/// <summary>
		/// Gets the length of this object if it were packed into binary data.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 6; // This.OnuMac
			// This assumes Param packs to 8 bytes, 14 in total with the MAC; it must be updated if
			// TelbezoOnuChipsetIdParams changes size.
			length += 8; // This.Param
			return length;
		}		

		/// <summary>
		/// Create a new GetTelbezoOnuChipsetIdResponse that is a deep copy of the current instance.
		/// </summary>
		public GetTelbezoOnuChipsetIdResponse Clone()
		{
			GetTelbezoOnuChipsetIdResponse clone = new GetTelbezoOnuChipsetIdResponse();
			clone.OnuMac = this.OnuMac.Clone();
			clone.Param = this.Param.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
	}
}
