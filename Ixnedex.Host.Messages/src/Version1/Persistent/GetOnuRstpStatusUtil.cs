using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Description without the message's schema for the Get ONU RSTP Status message.
	/// </summary>
	public class GetOnuRstpStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuRstpStatusUtil>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuRstpStatusUtil"/> class using the specified
		/// OLT connection object, and initializes all the values in the new object.
		/// </summary>
		/// <param name="olt">OLT connection to use when communicating with the OLT.</param>
		public GetOnuRstpStatusUtil(OltCommunication olt)
		{
			// This runs first so that a null connection from the parameterless constructor is
			// stored like any other value.
			ReInitializeOltConnection(olt);
			onuMac = new MacAddress();
			timeSinceTopologyChange = 0;
			topologyChangesSinceLastReset = 0;
			designatedRootId = 0;
			rootCost = 0;
			rootPortNumber = 0;
			maxAge = 0;
			helloTime = 0;
			forwardDelay = 0;
			holdTime = 0;
			// Every field starts at zero or empty, so a fresh object compares equal to another
			// fresh object.
			this.ports = new BoundedList<OnuRstpStatusPort>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuRstpStatusUtil"/> class without an OLT connection.
		/// </summary>
		public GetOnuRstpStatusUtil()
			: this(null)
		{
		}

		/// <summary>
		/// Gets or sets the target ONU MAC address.
		/// </summary>
		/// <exception cref="ArgumentNullException">Thrown if the value is set to null.</exception>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// Assigning the current value returns early, so no change event is raised. This
				// check comes before the null check, so null is rejected only when the stored MAC
				// is not itself null.
				if(value == OnuMac)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				this.onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		/// <summary>
		/// Gets or sets the time since topology change (x 10ms).
		/// </summary>
		public uint TimeSinceTopologyChange
		{
			get { return timeSinceTopologyChange; }
			set
			{
				if(value == TimeSinceTopologyChange)
				{
					return;
				}
				this.timeSinceTopologyChange = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimeSinceTopologyChange"));
			}
		}

		/// <summary>
		/// Gets or sets the topology changes since last reset.
		/// </summary>
		public uint TopologyChangesSinceLastReset
		{
			get { return topologyChangesSinceLastReset; }
			set
			{
				if(value == TopologyChangesSinceLastReset)
				{
					return;
				}
				this.topologyChangesSinceLastReset = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TopologyChangesSinceLastReset"));
			}
		}

		/// <summary>
		/// Gets or sets the designated root ID (priority + MAC address).
		/// </summary>
		public ulong DesignatedRootId
		{
			get { return designatedRootId; }
			set
			{
				if(value == DesignatedRootId)
				{
					return;
				}
				this.designatedRootId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DesignatedRootId"));
			}
		}

		/// <summary>
		/// Gets or sets the root cost.
		/// </summary>
		public ushort RootCost
		{
			get { return rootCost; }
			set
			{
				if(value == RootCost)
				{
					return;
				}
				this.rootCost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RootCost"));
			}
		}

		/// <summary>
		/// Gets or sets the root port number.
		/// </summary>
		public ushort RootPortNumber
		{
			get { return rootPortNumber; }
			set
			{
				if(value == RootPortNumber)
				{
					return;
				}
				this.rootPortNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RootPortNumber"));
			}
		}

		/// <summary>
		/// Gets or sets the maximum age (x 10ms).
		/// </summary>
		public ushort MaxAge
		{
			get { return maxAge; }
			set
			{
				if(value == MaxAge)
				{
					return;
				}
				this.maxAge = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxAge"));
			}
		}

		/// <summary>
		/// Gets or sets the hello time (x 10ms).
		/// </summary>
		public ushort HelloTime
		{
			get { return helloTime; }
			set
			{
				if(value == HelloTime)
				{
					return;
				}
				this.helloTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HelloTime"));
			}
		}

		/// <summary>
		/// Gets or sets the forward delay (x 10ms).
		/// </summary>
		public ushort ForwardDelay
		{
			get { return forwardDelay; }
			set
			{
				if(value == ForwardDelay)
				{
					return;
				}
				this.forwardDelay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelay"));
			}
		}

		/// <summary>
		/// Gets or sets the hold time.
		/// </summary>
		public ushort HoldTime
		{
			get { return holdTime; }
			set
			{
				if(value == HoldTime)
				{
					return;
				}
				this.holdTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HoldTime"));
			}
		}

		/// <summary>
		/// Gets the number of elements currently stored in Ports.
		/// </summary>
		/// <remarks>
		/// This is a calculated value used to maintain the tight byte-alignment of the Pack and Unpack methods
		/// with the callback-based structure of IPackable.
		/// </remarks>
		public byte PortsCount
		{
			// The cast truncates: a list of 256 entries would report 0. Pack writes this byte
			// ahead of the entries.
			get { return (byte)Ports.Count; }
		}

		/// <summary>
		/// Gets or sets the port information.
		/// </summary>
		/// <exception cref="ArgumentException">Value must have the same minimum and maximum lengths as id value!</exception>
		/// <exception cref="ArgumentNullException">Thrown if value is being set to null.</exception>
		public BoundedList<OnuRstpStatusPort> Ports
		{
			get { return ports; }
			set
			{
				if(value == Ports)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement list must share the current list's entry bounds, so the limits
				// fixed at construction stay the same for the life of the object.
				if((value.MinimumEntries != ports.MinimumEntries) || (value.MaximumEntries != ports.MaximumEntries))
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.ports = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
			}
		}

		/// <summary>
		/// Re-initializes the classes internal OLT connection to the given connection.
		/// </summary>
		/// <param name="olt">The OLT connection to be used.</param>
		/// <remarks>
		/// Use this any time that the OLT connection changes (connection re-initialized, disposed, etc.).
		/// </remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <exception cref="OperationTimedOutException">The operation timed out.</exception>
		/// <exception cref="OltTransmissionException">An error occurred trying to transmit the message.</exception>
		/// <exception cref="ResponseTimeoutException">No response received before the timeout period expired.</exception>
		/// <exception cref="ResultNotOkException">The OLT responded to the message with something other than Ok.</exception>
		public void Get()
		{
			// Any failure reported in the result is rethrown as an exception; TryGet itself does
			// not throw on a non-Ok result.
			TryGet().ThrowErrorExceptions();
		}


		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		public GetOnuRstpStatusRequest.SendResult TryGet()
		{
			GetOnuRstpStatusRequest request = new GetOnuRstpStatusRequest();
														request.OnuMac = OnuMac;
															// The request carries only the MAC; the other fields
															// of this object are not sent.
															var result = request.TrySend(olt);
			// Local fields are overwritten only on success, so a failed send leaves the previous
			// values intact.
			if(result.IsSuccess)
			{
				OnuMac = result.Response.OnuMac;
				TimeSinceTopologyChange = result.Response.TimeSinceTopologyChange;
				TopologyChangesSinceLastReset = result.Response.TopologyChangesSinceLastReset;
				DesignatedRootId = result.Response.DesignatedRootId;
				RootCost = result.Response.RootCost;
				RootPortNumber = result.Response.RootPortNumber;
				MaxAge = result.Response.MaxAge;
				HelloTime = result.Response.HelloTime;
				ForwardDelay = result.Response.ForwardDelay;
				HoldTime = result.Response.HoldTime;
				// This takes the response's list instance rather than a copy, and the setter
				// throws if that list's bounds differ from the current ones.
				Ports = result.Response.Ports;
			}
			return result;
		}

				/// <summary>
		/// Generates a copy of this classes parent message with all fields populated from this class.
		/// </summary>
		/// <returns>The generated message object.</returns>
		public GetOnuRstpStatusUtil Clone()
		{
			GetOnuRstpStatusUtil output = new GetOnuRstpStatusUtil(olt);
				// The MAC and the list are cloned so the copy shares no mutable state with this
				// object. The OLT connection is shared, not cloned.
				output.OnuMac = OnuMac.Clone();
				output.TimeSinceTopologyChange = TimeSinceTopologyChange;
				output.TopologyChangesSinceLastReset = TopologyChangesSinceLastReset;
				output.DesignatedRootId = DesignatedRootId;
				output.RootCost = RootCost;
				output.RootPortNumber = RootPortNumber;
				output.MaxAge = MaxAge;
				output.HelloTime = HelloTime;
				output.ForwardDelay = ForwardDelay;
				output.HoldTime = HoldTime;
				output.Ports = Ports.Clone();





			return output;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}


		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The other object to check for equality.</param>
		public bool Equals(GetOnuRstpStatusUtil other)
		{
			if(other == null)
			{
				return false;
			}

			// The OLT connection is not compared; only the message data decides equality. The
			// ports are compared entry by entry rather than by reference.
			return OnuMac.Equals(other.onuMac) &&
									TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
									TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset) &&
									DesignatedRootId.Equals(other.DesignatedRootId) &&
									RootCost.Equals(other.RootCost) &&
									RootPortNumber.Equals(other.RootPortNumber) &&
									MaxAge.Equals(other.MaxAge) &&
									HelloTime.Equals(other.HelloTime) &&
									ForwardDelay.Equals(other.ForwardDelay) &&
									HoldTime.Equals(other.HoldTime) &&
									Ports.EntriesEqual(other.Ports);
		}


		/// <summary>
		/// Packs the instance's data into the specified binary writer object.
		/// </summary>
		/// <param name="writer">The writer object to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{

			
			// The field order here must mirror Unpack exactly; BinaryWriter writes each integer
			// little-endian at its natural width.
			OnuMac.Pack(writer);

			
			writer.Write(TimeSinceTopologyChange);

			
			writer.Write(TopologyChangesSinceLastReset);

			
			writer.Write(DesignatedRootId);

			
			writer.Write(RootCost);

			
			writer.Write(RootPortNumber);

			
			writer.Write(MaxAge);

			
			writer.Write(HelloTime);

			
			writer.Write(ForwardDelay);

			
			writer.Write(HoldTime);

			
			// The one-byte count precedes the entries so that Unpack knows how many entries to
			// read.
			writer.Write(PortsCount);

			for(int i = 0; i < Ports.Count; i++)
			{
				Ports[i].Pack(writer);
			}

		}

		/// <summary>
		/// Unpacks the instance's data from the specified binary reader object.
		/// </summary>
		/// <param name="reader">The reader object to unpack the data from.</param>
		/// <exception cref="MessageUnpackException">An error occurred while unpacking the data.</exception>
		public override void Unpack(BinaryReader reader)
		{

			// Each field is wrapped in its own try block so that a failure names the field that
			// could not be read, such as a stream ending early.
			try
			{
				OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}

			try
			{
				TimeSinceTopologyChange = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimeSinceTopologyChange");
			}

			try
			{
				TopologyChangesSinceLastReset = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TopologyChangesSinceLastReset");
			}

			try
			{
				DesignatedRootId = reader.ReadUInt64();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DesignatedRootId");
			}

			try
			{
				RootCost = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RootCost");
			}

			try
			{
				RootPortNumber = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RootPortNumber");
			}

			try
			{
				MaxAge = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxAge");
			}

			try
			{
				HelloTime = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("HelloTime");
			}

			try
			{
				ForwardDelay = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ForwardDelay");
			}

			try
			{
				HoldTime = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("HoldTime");
			}

			// The count is held in a local because PortsCount cannot be set; the list is rebuilt
			// to match it instead.
			byte tmpPortsCount = 0;
			try
			{
				tmpPortsCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortsCount");
			}

			try
			{
				// The list is cleared first so that entries left from an earlier unpack are not
				// kept. A count of 0 leaves the list empty.
				Ports.Clear();
				while (Ports.Count < tmpPortsCount)
				{
				OnuRstpStatusPort item = new OnuRstpStatusPort();
				item.Unpack(reader);
				Ports.Add(item);
}
			}
			catch (MessageUnpackException exc)
			{
				// Only MessageUnpackException is caught here, and the failure path from inside the
				// entry is kept. Any other exception, such as from Add, escapes unwrapped.
				throw new MessageUnpackException("Ports", exc.FailurePath);
			}
		}



		private OltCommunication olt;
		private MacAddress onuMac;
		private uint timeSinceTopologyChange;
		private uint topologyChangesSinceLastReset;
		private ulong designatedRootId;
		private ushort rootCost;
		private ushort rootPortNumber;
		private ushort maxAge;
		private ushort helloTime;
		private ushort forwardDelay;
		private ushort holdTime;
		private BoundedList<OnuRstpStatusPort> ports;
	}
}
