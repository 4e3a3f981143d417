#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>Message class for 'GetTelbezoOnuFirmwareVersionResponse'</summary>
	public class GetTelbezoOnuFirmwareVersionResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuFirmwareVersionResponse>
	{
		private MacAddress onuMac;
		private TelbezoOnuFirmwareVersionParams param;
	
	
		/// <summary>Default constructor</summary>
		public GetTelbezoOnuFirmwareVersionResponse()
		{
			onuMac = new MacAddress();
			param = new TelbezoOnuFirmwareVersionParams();
		}
	
		/// <summary>Gets and sets the value <see cref='OnuMac'/></summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// The early return runs before the null check, so assigning the same instance
				// raises no change event.
				if (value == OnuMac) return;
				if (value == null) throw new ArgumentNullException();
				
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		/// <summary>Gets and sets the value <see cref='Param'/></summary>
		public TelbezoOnuFirmwareVersionParams Param
		{
			get { return param; }
			set
			{
				if (value == Param) return;
				if (value == null) throw new ArgumentNullException();
				
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		/// <summary>
		/// Shares the message ID with the descriptor's 0xE9; the request type is expected to use
		/// the same value so the pair can be matched.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xE9; } }
		
		/// <summary>Tests another GetTelbezoOnuFirmwareVersionResponse object for value equality with this one</summary>
		public bool Equals ( GetTelbezoOnuFirmwareVersionResponse other )
		{
			if(other == null) return false;
			return (
				OnuMac.Equals(other.OnuMac) &&
				Param.Equals(other.Param) &&
				true
			);
		}
		
		#region Messages
		
		/// <summary>Packs the message into a binary writer object</summary>
		public override void Pack ( BinaryWriter writer )
		{
			// Write order is the wire order: the 6-byte MAC first, then the parameters. Unpack
			// reads in the same order and must stay in step with this.
			OnuMac.Pack(writer);
			Param.Pack(writer);
		}
		
		/// <summary>Unpacks the message from a binary reader object</summary>
		public override void Unpack ( BinaryReader reader )
		{
			// Any failure reading the MAC is reported under the field name only. Failures inside
			// Param keep their nested path.
			try { OnuMac.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuMac"); }
			
			try { Param.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
		}
		
		/// <summary>Returns the number of bytes when packed</summary>
		public virtual int GetByteLength ( )
		{
			// Example: 6 bytes of MAC plus whatever Param reports, so a 10-byte Param gives 16.
			int ret = 0;
			
			// findLength: False
			// isVariable: False
			// OnuMac
			ret += 6;
			
			// findLength: False
			// isVariable: False
			// Param
			ret += Param.GetByteLength();
			
			return ret;
		}
		
		/// <summary>Creates a deep copy of the object</summary>
		public GetTelbezoOnuFirmwareVersionResponse Clone()
		{
			var ret = new GetTelbezoOnuFirmwareVersionResponse();
			ret.OnuMac = OnuMac.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
}

#pragma warning restore 1591
