/*
 * Holds the protection-switch ONU-switched notification, message ID 32810: the ONU's MAC, the
 * switch reason and the resulting state. Each property raises PropertyChanged when its value
 * changes. Pack writes the MAC, then the reason as one byte, then the state as two bytes, and
 * Unpack reads them back in that order. A read failure becomes a MessageUnpackException naming the
 * field.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// ProtectionSwitchOnuSwitchedMessage
	/// </summary>
	public class ProtectionSwitchOnuSwitchedMessage
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ProtectionSwitchOnuSwitchedMessage>
	{
		private MacAddress onuMac;
		private PSReason pSReason;
		private PSState pSState;
		

		#region Constructors

		public ProtectionSwitchOnuSwitchedMessage()
		{
			onuMac = new MacAddress();
			// The defaults, PSReason.Host and PSState.None, apply until Unpack or a setter
			// replaces them.
			pSReason = PSReason.Host;
			pSState = PSState.None;
		}

		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		

		/// <summary>
		/// MAC Address of target ONU
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac;  }
            set
			{
				// A value equal to the current one returns without an event; otherwise null is
				// rejected before the field changes.
				if(value == OnuMac)
					return;
				if(value == null)
                    throw new ArgumentNullException();
        		onuMac = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}


		/// <summary>
		/// Protection Switch Message
		/// </summary>
		public PSReason PSReason
		{
			get { return pSReason;  }
            set
			{
				if(value == PSReason)
					return;
        		pSReason = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("PSReason"));
			}
		}


		/// <summary>
		/// Protection Switch
		/// </summary>
		public PSState PSState
		{
			get { return pSState;  }
            set
			{
				if(value == PSState)
					return;
        		pSState = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("PSState"));
			}
		}
		#endregion
		#region IMessageResponse Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Must equal the ID in ProtectionSwitchOnuSwitchedDescriptor so incoming frames
				// resolve to this class.
				return 32810;
			}
		}
		#endregion
		public bool Equals(ProtectionSwitchOnuSwitchedMessage other)
		{
			if(other == null)
			{
				return false;
			}
			if(!OnuMac.Equals(other.OnuMac))
			{
				return false;
			}
			if(!PSReason.Equals(other.PSReason))
			{
				return false;
			}
			if(!PSState.Equals(other.PSState))
			{
				return false;
			}
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
			// The reason is narrowed to one byte; Unpack widens it back with a byte cast.
			writer.Write((byte)PSReason);
			// The state takes two little-endian bytes, matching the ReadUInt16 in Unpack.
			writer.Write((ushort)PSState);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				OnuMac.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}
			try
			{
				// The cast does not check the value, so a byte with no matching member is kept as
				// its raw number.
				PSReason = (PSReason)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("PSReason");
			}
			try
			{
				PSState = (PSState)reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("PSState");
			}
		}
		/// <summary>
		/// Returns the byte length of this packer when packed.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
		 	int length = 0;
		 	// The total is 6 + 1 + 2 = 9 bytes: the MAC, the one-byte reason and the two-byte
		 	// state.
		 	length += 6;
		 	length += 1;
		 	length += 2;
		 	return length;
		}
		public ProtectionSwitchOnuSwitchedMessage Clone()
		{
			ProtectionSwitchOnuSwitchedMessage clone = new ProtectionSwitchOnuSwitchedMessage();
			// The MAC is cloned so the copy has its own address object; the enum values are copied
			// directly.
			clone.OnuMac = OnuMac.Clone();
			clone.PSReason = PSReason;
			clone.PSState = PSState;
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
