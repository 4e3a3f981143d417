using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Sent from Host to OLT to set Port Auto Negotiation Capabilities.
	/// </summary>
	public class SetPortAutoNegotiationCapabilitiesRequestBase : PackableNotifyBase, IEquatable<SetPortAutoNegotiationCapabilitiesRequestBase>
	{
		#region Property/Member Variables

		private PortLabel onuPort;
		/// <summary>
		/// 
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			// Reference comparison decides the early return; null is rejected so OnuPort stays
			// non-null.
			set { if (value == this.OnuPort) return; if (value == null) throw new ArgumentNullException(); onuPort = value; base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort")); }
		}

		private OnuAutoNegoCaps currentCaps;
		/// <summary>
		/// Bitmap of current ONU capabilities (equivalent to ieee 802.3 pg_locl_tech_ability)
		/// </summary>
		public OnuAutoNegoCaps CurrentCaps
		{
			get { return currentCaps; }
			// Value-type enum, so equal flags skip the change event; no null check is needed.
			set { if (value == this.CurrentCaps) return; currentCaps = value; base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentCaps")); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new SetPortAutoNegotiationCapabilitiesRequestBase
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesRequestBase()
		{
			this.onuPort = new PortLabel();
			// None makes a new request carry no capability bits until they are set.
			this.currentCaps = OnuAutoNegoCaps.None;
		}

		/// <summary>
		/// Create a new SetPortAutoNegotiationCapabilitiesRequestBase
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesRequestBase(PortLabel onuPort, OnuAutoNegoCaps currentCaps) 
			:this()
		{
			this.OnuPort = onuPort;
			this.CurrentCaps = currentCaps;
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public bool Equals( SetPortAutoNegotiationCapabilitiesRequestBase other )
		{
			if (ReferenceEquals(other, null)) return false;
			return this.OnuPort.Equals( other.OnuPort ) && this.CurrentCaps.Equals( other.CurrentCaps );
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Write the fields of this message to the writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.OnuPort.Pack(writer);
			// Written as a 16-bit value, matching the 2 bytes counted in GetByteLength; flags
			// above 16 bits would be truncated.
			writer.Write((ushort)this.CurrentCaps);
		}

		/// <summary>
		/// Read the fields of this message from the reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.OnuPort.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("OnuPort", ex.FailurePath);
			}
			try
			{
				// Any read error here, such as end of stream, is turned into a
				// MessageUnpackException naming CurrentCaps.
				this.CurrentCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("CurrentCaps");
			}
		}

		/// <summary>
		/// Number of bytes of the packed form.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 8;
			// 8 bytes for OnuPort plus 2 for CurrentCaps gives 10.
			length += 2;
			return length;
		}

		#endregion
	}

	/// <summary>
	/// Sent from OLT to Host in response to GetPortAutoNegotiationCapabilitiesRequest
	/// </summary>
	public class GetPortAutoNegotiationCapabilitiesResponse : SetPortAutoNegotiationCapabilitiesRequestBase, IMessageResponse, ICloneable, IEquatable<GetPortAutoNegotiationCapabilitiesResponse>
	{
		#region Property/Member Variables

		private OnuAutoNegoCaps physicalCaps;
		/// <summary>
		/// Bitmap of physical capabilities for this port
		/// </summary>
		public OnuAutoNegoCaps PhysicalCaps
		{
			get { return physicalCaps; }
			set { if (value == this.PhysicalCaps) return; physicalCaps = value; base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhysicalCaps")); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Create a new GetPortAutoNegotiationCapabilitiesResponse
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesResponse()
		{
			this.physicalCaps = OnuAutoNegoCaps.None;
		}
		#endregion

		#region IMessagePart

		ushort IMessagePart.MessageID{ get{ return 128; } }

		#endregion

		#region IEquatable

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public bool Equals( GetPortAutoNegotiationCapabilitiesResponse other )
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other) && this.PhysicalCaps.Equals( other.PhysicalCaps );
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Write the fields of this message to the writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// PhysicalCaps follows the base fields on the wire, so order is OnuPort, CurrentCaps,
			// PhysicalCaps.
			writer.Write((ushort)this.PhysicalCaps);
		}

		/// <summary>
		/// Read the fields of this message from the reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Base fields must be read first to keep the same order as Pack.
			base.Unpack(reader);
			try
			{
				this.PhysicalCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PhysicalCaps");
			}
		}

		/// <summary>
		/// Number of bytes of the packed form.
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			// 10 base bytes plus 2 gives 12 bytes for the packed response.
			length += 2;
			return length;
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// Create a deep copy of this message.
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesResponse Clone()
		{
			var returnValue = new GetPortAutoNegotiationCapabilitiesResponse();
			// The port is cloned; the caps are enums and copy by value.
			returnValue.OnuPort = this.OnuPort.Clone();
			returnValue.CurrentCaps = this.CurrentCaps;
			returnValue.PhysicalCaps = this.PhysicalCaps;
			return returnValue;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#endregion
		#region ToParallelRequest

		public SetPortAutoNegotiationCapabilitiesRequest ToSetRequest()
		{
			var setValue = new SetPortAutoNegotiationCapabilitiesRequest();
			setValue.OnuPort = this.OnuPort.Clone();
			// PhysicalCaps is dropped because the Set request carries only the port and current
			// caps.
			setValue.CurrentCaps = this.CurrentCaps;
			return setValue;
		}

		#endregion
	}

}
