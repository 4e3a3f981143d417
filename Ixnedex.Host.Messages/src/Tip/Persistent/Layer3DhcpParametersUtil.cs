/*
 * Mirrors the OLT's layer 3 DHCP parameters in nine change-notifying properties that can be read
 * from and written to the device. TryGet sends a parameterless GetLayer3DhcpParametersRequest and
 * copies the nine response values in only when it succeeds. TrySet copies the same nine values
 * into a SetLayer3DhcpParametersRequest and sends it, leaving the properties unchanged. Get and
 * Set wrap these two methods and throw on error. Pack, Unpack, Clone and Equals all cover the same
 * nine values in the same order, and the stored connection is shared by clones but ignored by
 * equality.
 */
using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public partial class Layer3DhcpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Layer3DhcpParametersUtil>
	{
		#region Private Members

		/// <summary>
		/// TryGet and TrySet send over this connection. It is null after the parameterless
		/// constructor until ReInitializeOltConnection assigns one.
		/// </summary>
		private OltCommunication         olt;

		#endregion	// Private Members

		#region Public Properties

		private Ixnedex.Host.Messages.Tip.Structures.OltL3Mode   mode;
		public Ixnedex.Host.Messages.Tip.Structures.OltL3Mode   Mode
		{
			get { return mode; }
			set
			{
				// Each setter here returns early on an equal value, so PropertyChanged fires only
				// for a real change.
				if (value == this.Mode) return;
				mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}

		private UInt16                maxLearnedIps;
		public UInt16                MaxLearnedIps
		{
			get { return maxLearnedIps; }
			set
			{
				if (value == this.MaxLearnedIps) return;
				maxLearnedIps = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedIps"));
			}
		}

		private UInt16                timerInterval;
		public UInt16                TimerInterval
		{
			get { return timerInterval; }
			set
			{
				if (value == this.TimerInterval) return;
				timerInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
			}
		}

		private UInt16                respTimerTicks;
		public UInt16                RespTimerTicks
		{
			get { return respTimerTicks; }
			set
			{
				if (value == this.RespTimerTicks) return;
				respTimerTicks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
			}
		}

		private UInt16                arpRetryTicks;
		public UInt16                ArpRetryTicks
		{
			get { return arpRetryTicks; }
			set
			{
				if (value == this.ArpRetryTicks) return;
				arpRetryTicks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ArpRetryTicks"));
			}
		}

		private IpAddress             relayAgentSa;
		public IpAddress             RelayAgentSa
		{
			get { return relayAgentSa; }
			set
			{
				if (value == this.RelayAgentSa) return;
				// A null address is rejected after the equality check, so RelayAgentSa can't be
				// cleared through this setter.
				if (value == null) throw new ArgumentNullException();
				relayAgentSa = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentSa"));
			}
		}

		private UInt32                maxLeaseTime;
		public UInt32                MaxLeaseTime
		{
			get { return maxLeaseTime; }
			set
			{
				if (value == this.MaxLeaseTime) return;
				maxLeaseTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLeaseTime"));
			}
		}

		private Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions   extOptions;
		public Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions   ExtOptions
		{
			get { return extOptions; }
			set
			{
				if (value == this.ExtOptions) return;
				extOptions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExtOptions"));
			}
		}

		private UInt16                reserved;
		public UInt16                Reserved
		{
			get { return reserved; }
			set
			{
				if (value == this.Reserved) return;
				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		#endregion	// Public Properties

		#region Constructor/Clone

		public Layer3DhcpParametersUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);

            // Both enum fields start at None and the numeric fields start at zero, so a new util
            // packs as all-zero numbers plus a default address.
            mode = Ixnedex.Host.Messages.Tip.Structures.OltL3Mode.None;
			maxLearnedIps = new UInt16();
			timerInterval = new UInt16();
			respTimerTicks = new UInt16();
			arpRetryTicks = new UInt16();
            // The address starts as a new object rather than null, so Pack, Unpack, Equals and
            // Clone can call into it.
            relayAgentSa = new IpAddress();
			maxLeaseTime = new UInt32();
            extOptions = Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions.None;
			reserved = new UInt16();
		}

		public Layer3DhcpParametersUtil() : this((OltCommunication)null) { }

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public Layer3DhcpParametersUtil Clone()
		{
			// The clone reuses the same connection but gets its own copy of RelayAgentSa, so
			// unpacking into one object's address leaves the other's unchanged.
			Layer3DhcpParametersUtil clone = new Layer3DhcpParametersUtil(this.olt);
			
			clone.mode = this.mode;
			clone.maxLearnedIps = this.maxLearnedIps;
			clone.timerInterval = this.timerInterval;
			clone.respTimerTicks = this.respTimerTicks;
			clone.arpRetryTicks = this.arpRetryTicks;
			clone.relayAgentSa = this.relayAgentSa.Clone();
			clone.maxLeaseTime = this.maxLeaseTime;
			clone.extOptions = this.extOptions;
			clone.reserved = this.reserved;

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#endregion	// Constructor/Clone

		#region Public Accessors

		public bool Equals(Layer3DhcpParametersUtil other)
		{
			if ((object)other == null) return false;
			
			// Compares the fields in packing order, and the first mismatch falls through to return
			// false.
			if (this.Mode.Equals(other.Mode))
			{
				if (this.MaxLearnedIps.Equals(other.MaxLearnedIps))
				{
					if (this.TimerInterval.Equals(other.TimerInterval))
					{
						if (this.RespTimerTicks.Equals(other.RespTimerTicks))
						{
							if (this.ArpRetryTicks.Equals(other.ArpRetryTicks))
							{
								if (this.RelayAgentSa.Equals(other.RelayAgentSa))
								{
									if (this.MaxLeaseTime.Equals(other.MaxLeaseTime))
									{
										if (this.ExtOptions.Equals(other.ExtOptions))
										{
											if (this.Reserved.Equals(other.Reserved))
											{
												return true;
											}
										}
									}
								}
							}
						}
					}
				}
			}


            return false;
		}

		#endregion	// Public Accessors

		#region Public Methods

		/// <summary>
		/// Layout is Mode (2 bytes), four UInt16 fields (8), RelayAgentSa, MaxLeaseTime (4),
		/// ExtOptions (2) and Reserved (2). That makes 18 bytes plus whatever RelayAgentSa.Pack
		/// writes, with BinaryWriter's little-endian order. Unpack must read in exactly this order.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Pack message structure/fields
			writer.Write((UInt16)this.Mode);
			writer.Write(this.MaxLearnedIps);
			writer.Write(this.TimerInterval);
			writer.Write(this.RespTimerTicks);
			writer.Write(this.ArpRetryTicks);
			this.RelayAgentSa.Pack(writer);
			writer.Write(this.MaxLeaseTime);
			writer.Write((UInt16)this.ExtOptions);
			writer.Write(this.Reserved);
		}

		/// <summary>
		/// Each read failure, such as running past the end of the stream, is rethrown as a
		/// MessageUnpackException that names the field. Fields read before the failure keep their
		/// new values.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
            // Unpack message fields
            try { this.Mode = (Ixnedex.Host.Messages.Tip.Structures.OltL3Mode)reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Mode"); }
			try { this.MaxLearnedIps = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MaxLearnedIps"); }
			try { this.TimerInterval = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("TimerInterval"); }
			try { this.RespTimerTicks = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("RespTimerTicks"); }
			try { this.ArpRetryTicks = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("ArpRetryTicks"); }
			// The address is unpacked into the existing object without going through the setter,
			// so no PropertyChanged is raised for RelayAgentSa.
			try { this.RelayAgentSa.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("RelayAgentSa"); }
			try { this.MaxLeaseTime = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("MaxLeaseTime"); }
			// The UInt16 is cast straight to the enum, so any 16-bit value is accepted even if it
			// matches no named flag.
			try { this.ExtOptions = (Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions)reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("ExtOptions"); }
			try { this.Reserved = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Reserved"); }
		}

		#endregion	// Public Methods

		#region OLT Interaction

		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		public GetLayer3DhcpParametersRequest.SendResult TryGet()
		{
			// The Get request has no fields of its own, so nothing from this util goes into it.
			GetLayer3DhcpParametersRequest request = new GetLayer3DhcpParametersRequest();

			GetLayer3DhcpParametersRequest.SendResult response = request.TrySend(olt);

			// Copy response parameters into current util
			if (response.IsSuccess)
			{
				// Each assignment goes through its setter, so listeners are told only about values
				// that changed. On failure nothing is copied.
				this.Mode = response.Response.Mode;
				this.MaxLearnedIps = response.Response.MaxLearnedIps;
				this.TimerInterval = response.Response.TimerInterval;
				this.RespTimerTicks = response.Response.RespTimerTicks;
				this.ArpRetryTicks = response.Response.ArpRetryTicks;
				// The setter replaces the stored address with the response's object and throws if
				// the response holds null.
				this.RelayAgentSa = response.Response.RelayAgentSa;
				this.MaxLeaseTime = response.Response.MaxLeaseTime;
				this.ExtOptions = response.Response.ExtOptions;
				this.Reserved = response.Response.Reserved;
			}

			return response;
		}

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// All nine current values go into the request in one message. The properties are not
		/// changed or read back afterwards.
		/// </summary>
		public SetLayer3DhcpParametersRequest.SendResult TrySet()
		{
			SetLayer3DhcpParametersRequest request = new SetLayer3DhcpParametersRequest();

			request.Mode = this.Mode;
			request.MaxLearnedIps = this.MaxLearnedIps;
			request.TimerInterval = this.TimerInterval;
			request.RespTimerTicks = this.RespTimerTicks;
			request.ArpRetryTicks = this.ArpRetryTicks;
			request.RelayAgentSa = this.RelayAgentSa;
			request.MaxLeaseTime = this.MaxLeaseTime;
			request.ExtOptions = this.ExtOptions;
			request.Reserved = this.Reserved;

			// The result is returned without checking it for errors. Set calls
			// ThrowErrorExceptions on it to turn a failure into an exception.
			SetLayer3DhcpParametersRequest.SendResult response = request.TrySend(olt);

			return response;
		}

		#endregion	// OLT Interaction
	}
}
