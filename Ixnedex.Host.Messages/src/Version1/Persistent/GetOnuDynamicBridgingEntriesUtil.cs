using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Persistent;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Get ONU dynamic bridging entries<br />
	/// </summary>
	public class GetOnuDynamicBridgingEntriesUtil: PackableNotifyBase, ICloneable, IEquatable<GetOnuDynamicBridgingEntriesUtil>
	{
		// olt connection
		private OltCommunication olt;
		/// <summary>
		/// Sent in the request, then overwritten from the response after a successful get.
		/// </summary>
		private PortLabel port;
		private BoundedList<MacAddress> dynamicMacs;
		
		/// <summary>
		/// Creates an instance of a GetOnuDynamicBridgingEntriesUtil value.
		/// </summary>
		public GetOnuDynamicBridgingEntriesUtil(OltCommunication olt)
		{
			// A null connection is accepted here. It is only used when TryGet sends a request.
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			dynamicMacs = new BoundedList<MacAddress>();
		}
		/// <summary>
		/// Creates an instance of a GetOnuDynamicBridgingEntriesUtil value.
		/// </summary>
		public GetOnuDynamicBridgingEntriesUtil():this(null) { }
		
		/// <summary>
		/// Port to get entries for<br />
		/// Type: PortLabel<br />
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == Port) return;
				if(value == null) throw new ArgumentNullException();
				
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		/// <summary>
		/// Number of elements in DynamicMacs<br />
		/// Type: UInt16<br />
		/// </summary>
		public UInt16 DynamicMacsCount
		{
			get { return (UInt16)DynamicMacs.Count; }
		}
		
		/// <summary>
		/// Dynamic bridging entries for link<br />
		/// Type: MacAddress[]<br />
		/// </summary>
		public BoundedList<MacAddress> DynamicMacs
		{
			get { return dynamicMacs; }
			set
			{
				if(value == DynamicMacs) return;
				if(value == null) throw new ArgumentNullException();
				if(value.MinimumEntries != dynamicMacs.MinimumEntries || value.MaximumEntries != dynamicMacs.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				dynamicMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
			}
		}
		
		/// <summary>
		/// Redirects the utility to a new olt connection.  The olt parameter is allowed to be null.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Performs the get, and throws exceptions if the operation fails.
		/// </summary>
		public void Get()
		{
			// Failures that TryGet only reports are turned into exceptions here.
			TryGet().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Performs the get and returns the result of sending the request.
		/// </summary>
		public GetOnuDynamicBridgingEntriesRequest.SendResult TryGet()
		{
			GetOnuDynamicBridgingEntriesRequest message = new GetOnuDynamicBridgingEntriesRequest();
			
			// Set request properties
			message.Port = this.Port;
			
			// Send the message
			GetOnuDynamicBridgingEntriesRequest.SendResult result = message.TrySend(olt);
			
			// Get the response properties
			if(result.IsSuccess)
			{
				// The response is copied into this instance only on success. On failure, Port and
				// DynamicMacs keep their previous values.
				this.Port = result.Response.Port;
				// The response's list instance is taken over by reference, so it is shared with
				// result.Response. The setter also requires it to have the same bounds as this
				// instance's list.
				this.DynamicMacs = result.Response.DynamicMacs;
			}
			
			return result;
		}
		
		/// <summary>
		/// Crates a deep copy of an existing GetOnuDynamicBridgingEntriesUtil
		/// </summary>
		public GetOnuDynamicBridgingEntriesUtil Clone()
		{
			// The clone shares the same connection object; only Port and DynamicMacs are cloned.
			var result = new GetOnuDynamicBridgingEntriesUtil(this.olt);
			result.Port = Port.Clone();
			result.DynamicMacs = DynamicMacs.Clone();
			return result;
		}
		
		Object ICloneable.Clone() { return Clone(); }
		
		/// <summary>
		/// Determines if two instances of GetOnuDynamicBridgingEntriesUtil are equal.
		/// </summary>
		public bool Equals(GetOnuDynamicBridgingEntriesUtil other)
		{
			if((object)other == null) return false;
			
			return (
				Port.Equals(other.Port)  &&
				DynamicMacs.EntriesEqual(other.DynamicMacs)
			);
		}

		/// <summary>
		/// Serializes the GetOnuDynamicBridgingEntriesUtil to a BinaryWriter
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Uses the same layout as the response message, so this instance can be serialized in
			// place of one.
			Port.Pack(writer);
			writer.Write(DynamicMacsCount);
			for(int i = 0; i < DynamicMacs.Count; i++)
				DynamicMacs[i].Pack(writer);
		}
		
		/// <summary>
		/// Deserializes the GetOnuDynamicBridgingEntriesUtil from a BinaryReader
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { Port.Unpack(reader); }
			catch(MessageUnpackException e) { throw new MessageUnpackException("Port", e.FailurePath); }
			UInt16 _dynamicMacsCount = 0;
			try { _dynamicMacsCount = reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
			try
			{
				// Replaces any entries from an earlier get or unpack with those read from the
				// stream.
				DynamicMacs.Clear();
				while(DynamicMacs.Count < _dynamicMacsCount)
				{
					MacAddress element = new MacAddress();
					element.Unpack(reader);
					DynamicMacs.Add(element);
				}
			}
			catch(Exception) { throw new MessageUnpackException("DynamicMacs"); }
		}
		
    }
}
