/*
 * Carries the reply to message 196, which reports an ONU's spanning-tree status: a target MAC,
 * topology counters, root and timer values, and a variable-length list of per-port records. Pack
 * writes the fields to a BinaryWriter in a fixed order and Unpack reads them back in that same
 * order, with the port list preceded by a one-byte count. GetByteLength must add up the same field
 * sizes. Clone and Unpack assign through the public properties, so the null and bound checks in
 * the OnuMac and Ports setters also apply there. The internal descriptor pairs this response with
 * GetOnuRstpStatusLegacyRequest under the same ID and exposes each field through small accessor
 * classes that type-check the parent object before reading or writing it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	#region Message

	/// <summary>
	/// Get ONU RSTP status -- legacy/deprecated version
	/// </summary>
	public sealed class GetOnuRstpStatusLegacyResponse : PackableBase, IMessageResponse,
		IEquatable<GetOnuRstpStatusLegacyResponse>, ICloneable
	{
		/// <summary>
		/// Never null: the constructor creates it and the OnuMac setter rejects null, so Pack,
		/// Unpack, Equals and Clone call into it without checking.
		/// </summary>
		MacAddress onuMac;
		/// <summary>
		/// Counted in units of 10 ms per the property documentation, so a raw 1500 means 15
		/// seconds.
		/// </summary>
		uint timeSinceTopologyChange;
		uint topologyChangesSinceLastReset;
		/// <summary>
		/// Travels as 8 bytes; the property documentation calls it a priority plus a MAC address,
		/// but the code stores and compares it only as a plain number.
		/// </summary>
		ulong designatedRootId;
		ushort rootCost;
		ushort rootPortNumber;
		/// <summary>
		/// MaxAge, HelloTime and ForwardDelay have documented ranges, but none of their setters
		/// check them, so Unpack and callers can store any 16-bit value.
		/// </summary>
		ushort maxAge;
		ushort helloTime;
		ushort forwardDelay;
		ushort holdTime;
		/// <summary>
		/// Never null; its minimum and maximum entry limits come from the constructor's default
		/// list, and the Ports setter only accepts replacements with those same limits.
		/// </summary>
		BoundedList<OnuRstpStatusPort> ports;

		/// <summary>
		/// Constructor initialized with default values
		/// </summary>
		public GetOnuRstpStatusLegacyResponse()
		{
			// Starts with non-null objects so a freshly built instance can go straight to Unpack,
			// which fills OnuMac and Ports in place rather than replacing them.
			this.onuMac = new MacAddress();
			this.timeSinceTopologyChange = 0;
			this.topologyChangesSinceLastReset = 0;
			this.designatedRootId = 0;
			this.rootCost = 0;
			this.rootPortNumber = 0;
			this.maxAge = 0;
			this.helloTime = 0;
			this.forwardDelay = 0;
			this.holdTime = 0;
			// The limits of this default list are the reference the Ports setter compares against;
			// because replacements must match them, they stay the same for the life of the
			// instance.
			this.ports = new BoundedList<OnuRstpStatusPort>();
		}

		/// <summary>
		/// MacAddress Target ONU MAC address
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// Rejecting null keeps Pack, Unpack, Equals and Clone able to call OnuMac
				// directly.
				if (value == null)
					throw new ArgumentNullException();

				onuMac = value;
			}
		}

		/// <summary>
		/// uint (0 - 4294967295) Time since topology change (x 10ms)
		/// </summary>
		public uint TimeSinceTopologyChange
		{
			get { return timeSinceTopologyChange; }
			set
			{
				timeSinceTopologyChange = value;
			}
		}

		/// <summary>
		/// uint (0 - 4294967295) Topology changes since last reset
		/// </summary>
		public uint TopologyChangesSinceLastReset
		{
			get { return topologyChangesSinceLastReset; }
			set
			{
				topologyChangesSinceLastReset = value;
			}
		}

		/// <summary>
		/// ulong (0 - 18446744073709551615) Designated root ID (priority + MAC address)
		/// </summary>
		public ulong DesignatedRootId
		{
			get { return designatedRootId; }
			set
			{
				designatedRootId = value;
			}
		}

		/// <summary>
		/// ushort (0 - 65535) Root cost
		/// </summary>
		public ushort RootCost
		{
			get { return rootCost; }
			set
			{
				rootCost = value;
			}
		}

		/// <summary>
		/// ushort (0 - 65535) Root port number
		/// </summary>
		public ushort RootPortNumber
		{
			get { return rootPortNumber; }
			set
			{
				rootPortNumber = value;
			}
		}

		/// <summary>
		/// ushort (6 - 200 step 1) Maximum age (x 10ms)
		/// </summary>
		public ushort MaxAge
		{
			get { return maxAge; }
			set
			{
				maxAge = value;
			}
		}

		/// <summary>
		/// ushort (1 - 20 step 1) Hello time (x 10ms)
		/// </summary>
		public ushort HelloTime
		{
			get { return helloTime; }
			set
			{
				helloTime = value;
			}
		}

		/// <summary>
		/// ushort (4 - 150 step 1) Forward delay (x 10ms)
		/// </summary>
		public ushort ForwardDelay
		{
			get { return forwardDelay; }
			set
			{
				forwardDelay = value;
			}
		}

		/// <summary>
		/// ushort Hold time
		/// </summary>
		public ushort HoldTime
		{
			get { return holdTime; }
			set
			{
				holdTime = value;
			}
		}

		/// <summary>
		/// byte [read only] Number of elements in Ports
		/// </summary>
		public byte PortsCount
		{
			// Derived from the list rather than stored, so it cannot drift from Ports; it is a
			// byte because Pack writes the count as a single byte.
			get { return (byte)Ports.Count; }
		}

		/// <summary>
		/// List of OnuRstpStatusPort Port information
		/// </summary>
		public BoundedList<OnuRstpStatusPort> Ports
		{
			get { return ports; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				// A list built with different limits is refused even if its contents are fine, so
				// callers must build replacements with matching limits or edit the existing list.
				if (value.MinimumEntries != ports.MinimumEntries ||
					value.MaximumEntries != ports.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				ports = value;
			}
		}

		#region IMessage Members
		/// <summary>
		/// Ixnedex message ID
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Must match the descriptor's MessageID below; both return 196.
			get { return 196; }
		}
		#endregion

		/// <summary>
		/// Determines if two messages are equal by comparing
		/// each of their properties.
		/// </summary>
		/// <param name="other">The message to
		/// compare this instance to.</param>
		/// <returns></returns>
		public bool Equals(GetOnuRstpStatusLegacyResponse other)
		{
			// A null argument gives false rather than throwing.
			if (other == null)
				return false;
			// Scalars compare by value, OnuMac through its own Equals, and Ports through
			// EntriesEqual rather than reference equality, so two separate port lists can still
			// make the responses equal.
			return (
				OnuMac.Equals(other.OnuMac) &&
				TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
				TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset) &&
				DesignatedRootId.Equals(other.DesignatedRootId) &&
				RootCost.Equals(other.RootCost) &&
				RootPortNumber.Equals(other.RootPortNumber) &&
				MaxAge.Equals(other.MaxAge) &&
				HelloTime.Equals(other.HelloTime) &&
				ForwardDelay.Equals(other.ForwardDelay) &&
				HoldTime.Equals(other.HoldTime) &&
				Ports.EntriesEqual(other.Ports) &&
				true);
		}

		#region IPackable Members
		/// <summary>
		/// Packs this instance into a BinaryWriter
		/// </summary>
		/// <param name="writer">The stream to pack this instance' data into</param>
		public override void Pack(BinaryWriter writer)
		{
			// The order of writes here is the wire format: Unpack must read in exactly this order,
			// and GetByteLength must total the same sizes. BinaryWriter writes the multi-byte
			// integers little-endian.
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
			// The count goes before the entries so the reader knows how many port records follow.
			writer.Write(this.PortsCount);
			// Each port writes its own bytes; those same per-entry lengths are what GetByteLength
			// adds up.
			for (int i = 0; i < Ports.Count; ++i)
			{
				Ports[i].Pack(writer);
			}
		}

		/// <summary>
		/// Unpacks data from a BinaryReader into this instance
		/// </summary>
		/// <param name="reader">The stream to unpack this instance' data from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing MacAddress object instead of creating a new one, so anything
			// else holding that object sees the new value.
			OnuMac.Unpack(reader);
			TimeSinceTopologyChange = reader.ReadUInt32();
			TopologyChangesSinceLastReset = reader.ReadUInt32();
			DesignatedRootId = reader.ReadUInt64();
			RootCost = reader.ReadUInt16();
			RootPortNumber = reader.ReadUInt16();
			MaxAge = reader.ReadUInt16();
			HelloTime = reader.ReadUInt16();
			ForwardDelay = reader.ReadUInt16();
			HoldTime = reader.ReadUInt16();
			// An empty list is encoded as a single 0 byte. If the stream ends before any of these
			// fixed reads, BinaryReader throws EndOfStreamException, and the fields read before
			// that point have already been overwritten.
			byte portsCount = reader.ReadByte();
			// Clearing first makes Unpack replace, not append to, any ports already present, so an
			// instance can be unpacked more than once.
			Ports.Clear();
			// Uses Ports.Count as the loop counter; with a count byte of 3 it creates and reads
			// three port records, each consuming its own bytes from the reader.
			while (Ports.Count < portsCount)
			{
				OnuRstpStatusPort port = new OnuRstpStatusPort();
				port.Unpack(reader);
				Ports.Add(port);
			}
		}

		#endregion

		#region IHasByteLength Members
		/// <summary>
		/// Gets the expected length of this object when packed
		/// </summary>
		/// <returns>The length in bytes</returns>
		public int GetByteLength()
		{
			// The fixed part totals 35 bytes (6 + 4 + 4 + 8 + six 2-byte fields + 1 count byte);
			// with two ports of 10 bytes each the result would be 55.
			int length = 0;
			// Assumes MacAddress packs to 6 bytes; this constant must agree with MacAddress.Pack.
			length += 6; // OnuMac
			length += 4; // TimeSinceTopologyChange
			length += 4; // TopologyChangesSinceLastReset
			length += 8; // DesignatedRootId
			length += 2; // RootCost
			length += 2; // RootPortNumber
			length += 2; // MaxAge
			length += 2; // HelloTime
			length += 2; // ForwardDelay
			length += 2; // HoldTime
			length += 1; // Byte count of Ports
			// Adds each port's own packed length, so ports of different sizes are summed one by
			// one.
			for (int i = 0; i < Ports.Count; i++)
			{
				length += Ports[i].GetByteLength();
			}
			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// GetOnuRstpStatusLegacyResponse - Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns></returns>
		public GetOnuRstpStatusLegacyResponse Clone()
		{
			// Builds the copy through the public setters, so it passes the same checks as any
			// other caller.
			GetOnuRstpStatusLegacyResponse result = new GetOnuRstpStatusLegacyResponse();
			// Goes through OnuMac.Clone instead of assigning this.OnuMac, because a shared
			// MacAddress would change for both instances whenever either one is unpacked.
			result.OnuMac = this.OnuMac.Clone();
			result.TimeSinceTopologyChange = this.TimeSinceTopologyChange;
			result.TopologyChangesSinceLastReset = this.TopologyChangesSinceLastReset;
			result.DesignatedRootId = this.DesignatedRootId;
			result.RootCost = this.RootCost;
			result.RootPortNumber = this.RootPortNumber;
			result.MaxAge = this.MaxAge;
			result.HelloTime = this.HelloTime;
			result.ForwardDelay = this.ForwardDelay;
			result.HoldTime = this.HoldTime;
			// The cloned list must keep the same minimum and maximum entry limits as the new
			// instance's default list, or the Ports setter throws ArgumentException.
			result.Ports = this.Ports.Clone();
			return result;
		}

		/// <summary>
		/// The explicit ICloneable form forwards to the typed Clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}

	#endregion

	#region Message Descriptor

	/// <summary>
	/// Describes message 196 to the message framework: which request and response types pair up,
	/// the message's names and category, and which fields belong to each side. Both converter lists
	/// are empty.
	/// </summary>
	internal sealed class GetOnuRstpStatusLegacyDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			// The request type sits in another file but shares this message ID, and the OnuMac
			// accessor below also reads and writes it.
			get { return typeof(GetOnuRstpStatusLegacyRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOnuRstpStatusLegacyResponse); }
		}

		/// <summary>
		/// Must equal the ID returned by the response's IMessagePart.MessageID.
		/// </summary>
		public override ushort MessageID
		{
			get { return 196; }
		}

		public override string ShortName
		{
			get { return "GetOnuRstpStatusLegacy"; }
		}

		public override string LongName
		{
			get { return "Get ONU RSTP Status (Legacy)"; }
		}

		public override string Description
		{
			get { return "Get ONU RSTP status -- legacy/deprecated version"; }
		}

		public override ICategory Category
		{
			get { return Categories.Rstp; }
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		/// <summary>
		/// Lists the fields in the same order Pack writes them, and GetResponseFields returns the
		/// same list. Each call allocates new descriptor objects.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuMacIDFieldDescriptor(),
				new TimeSinceTopologyChangeResponseFieldDescriptor(),
				new TopologyChangesSinceLastResetResponseFieldDescriptor(),
				new DesignatedRootIdResponseFieldDescriptor(),
				new RootCostResponseFieldDescriptor(),
				new RootPortNumberResponseFieldDescriptor(),
				new MaxAgeResponseFieldDescriptor(),
				new HelloTimeResponseFieldDescriptor(),
				new ForwardDelayResponseFieldDescriptor(),
				new HoldTimeResponseFieldDescriptor(),
				new PortsCountResponseFieldDescriptor(),
				new PortsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// OnuMac is the only ID field and the only request field, which is why its accessor
		/// handles both message types.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuMacIDFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuMacIDFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuMacIDFieldDescriptor(),
				new TimeSinceTopologyChangeResponseFieldDescriptor(),
				new TopologyChangesSinceLastResetResponseFieldDescriptor(),
				new DesignatedRootIdResponseFieldDescriptor(),
				new RootCostResponseFieldDescriptor(),
				new RootPortNumberResponseFieldDescriptor(),
				new MaxAgeResponseFieldDescriptor(),
				new HelloTimeResponseFieldDescriptor(),
				new ForwardDelayResponseFieldDescriptor(),
				new HoldTimeResponseFieldDescriptor(),
				new PortsCountResponseFieldDescriptor(),
				new PortsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Unlike the other accessors, this one handles both the request and the response, checking
		/// the request first. A null parent throws ArgumentNullException, and any other type throws
		/// ArgumentException.
		/// </summary>
		private class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get { return "OnuMac"; }
			}

			public override string LongName
			{
				get { return "ONU MAC"; }
			}

			public override string Description
			{
				get { return "Target ONU MAC address"; }
			}

			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyRequest)parent).OnuMac;
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).OnuMac;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// On a response, the write goes through the OnuMac setter, so a null value throws
			/// ArgumentNullException there.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyRequest).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyRequest)parent).OnuMac = value;
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).OnuMac = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Each response-only accessor from here on follows one pattern. A null parent throws
		/// ArgumentNullException, a response is read or written through its property, and anything
		/// else, including the request, throws ArgumentException.
		/// </summary>
		private class TimeSinceTopologyChangeResponseFieldDescriptor : FieldDescriptor<UInt32>
		{
			public override string ShortName
			{
				get { return "TimeSinceTopologyChange"; }
			}

			public override string LongName
			{
				get { return "Time Since Topology Change"; }
			}

			public override string Description
			{
				get { return "Time since topology change (x 10ms)"; }
			}

			/// <summary>
			/// Returns the raw count in 10 ms units, with no conversion.
			/// </summary>
			public override UInt32 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).TimeSinceTopologyChange;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt32 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).TimeSinceTopologyChange = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class TopologyChangesSinceLastResetResponseFieldDescriptor : FieldDescriptor<UInt32>
		{
			public override string ShortName
			{
				get { return "TopologyChangesSinceLastReset"; }
			}

			public override string LongName
			{
				get { return "Topology Changes Since Last Reset"; }
			}

			public override string Description
			{
				get { return "Topology changes since last reset"; }
			}

			public override UInt32 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).TopologyChangesSinceLastReset;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt32 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).TopologyChangesSinceLastReset = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class DesignatedRootIdResponseFieldDescriptor : FieldDescriptor<UInt64>
		{
			public override string ShortName
			{
				get { return "DesignatedRootId"; }
			}

			public override string LongName
			{
				get { return "Designated Root ID"; }
			}

			public override string Description
			{
				get { return "Designated root ID (priority + MAC address)"; }
			}

			/// <summary>
			/// Hands back the full 64-bit value as stored, without splitting it into priority and
			/// address parts.
			/// </summary>
			public override UInt64 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).DesignatedRootId;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt64 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).DesignatedRootId = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class RootCostResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "RootCost"; }
			}

			public override string LongName
			{
				get { return "Root Cost"; }
			}

			public override string Description
			{
				get { return "Root cost"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).RootCost;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).RootCost = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class RootPortNumberResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "RootPortNumber"; }
			}

			public override string LongName
			{
				get { return "Root Port Number"; }
			}

			public override string Description
			{
				get { return "Root port number"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).RootPortNumber;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).RootPortNumber = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class MaxAgeResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "MaxAge"; }
			}

			public override string LongName
			{
				get { return "Max Age"; }
			}

			public override string Description
			{
				get { return "Maximum age (x 10ms)"; }
			}

			/// <summary>
			/// Returns whatever was stored or unpacked; the documented 6 to 200 range is not
			/// checked here or in SetValue.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).MaxAge;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).MaxAge = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class HelloTimeResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "HelloTime"; }
			}

			public override string LongName
			{
				get { return "Hello Time"; }
			}

			public override string Description
			{
				get { return "Hello time (x 10ms)"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).HelloTime;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).HelloTime = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class ForwardDelayResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "ForwardDelay"; }
			}

			public override string LongName
			{
				get { return "Forward Delay"; }
			}

			public override string Description
			{
				get { return "Forward delay (x 10ms)"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).ForwardDelay;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).ForwardDelay = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class HoldTimeResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "HoldTime"; }
			}

			public override string LongName
			{
				get { return "Hold Time"; }
			}

			public override string Description
			{
				get { return "Hold time"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).HoldTime;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).HoldTime = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the derived PortsCount read-only; it has no SetValue because the count always
		/// follows the length of the Ports list.
		/// </summary>
		private class PortsCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "PortsCount"; }
			}

			public override string LongName
			{
				get { return "Ports Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Ports"; }
			}

			/// <summary>
			/// Returning false tells the framework not to offer writes for this field, since
			/// PortsCount has no setter.
			/// </summary>
			public override Boolean CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).PortsCount;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Reads and replaces the whole port list. Setting goes through the Ports setter, so a null
		/// list or one with different entry limits throws.
		/// </summary>
		private class PortsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpStatusPort>>
		{
			public override string ShortName
			{
				get { return "Ports"; }
			}

			public override string LongName
			{
				get { return "Ports"; }
			}

			public override string Description
			{
				get { return "Port information"; }
			}

			/// <summary>
			/// Builds list metadata for OnuRstpStatusPort entries, passing a new instance of this
			/// descriptor and null for the other three arguments.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<OnuRstpStatusPort>(null, null, new PortsResponseFieldDescriptor(), null);
			}
			public override BoundedList<OnuRstpStatusPort> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOnuRstpStatusLegacyResponse)parent).Ports;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Replaces the list object itself rather than copying entries, so the caller's list
			/// becomes the response's Ports.
			/// </summary>
			public override void SetValue(object parent, BoundedList<OnuRstpStatusPort> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				else if (parent != null && typeof(GetOnuRstpStatusLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOnuRstpStatusLegacyResponse)parent).Ports = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion
}
