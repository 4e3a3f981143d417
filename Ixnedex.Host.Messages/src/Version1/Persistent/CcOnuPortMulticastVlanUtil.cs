using System;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent {
	/// <summary>
	/// Holds a port and its multicast tags and exchanges get, add and delete messages with the OLT
	/// for that port.
	/// </summary>
	public class CcOnuPortMulticastVlanUtil : PackableNotifyBase, ICloneable, IEquatable<CcOnuPortMulticastVlanUtil> {
		public CcOnuPortMulticastVlanUtil(OltCommunication olt) {
			// A null connection is accepted here; the parameterless constructor relies on this,
			// and a connection is set later through ReInitializeOltConnection.
			ReInitializeOltConnection(olt);
			this.targetPort = new TelbezoOnuPortLabel();
			this.vlanTags = new BoundedList<VlanTag>();
		}

		public CcOnuPortMulticastVlanUtil()
			: this(null) {}

		TelbezoOnuPortLabel targetPort;
		public TelbezoOnuPortLabel TargetPort {
			get {
				return targetPort;
			}
			set {
				if((Object)value == (Object)TargetPort)
					return;
				if(value == null)
					throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		BoundedList<VlanTag> vlanTags;
		public BoundedList<VlanTag> VlanTags {
			get {
				return vlanTags;
			}
			set {
				if((Object)value == (Object)VlanTags)
					return;
				if(value == null)
					throw new ArgumentNullException();
				if(value.MinimumEntries != vlanTags.MinimumEntries
						|| value.MaximumEntries != vlanTags.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				vlanTags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VlanTags"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}
		OltCommunication olt;

		/// <summary>
		/// Sends a GetCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		public void Get() {
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a GetCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		/// <returns>Communication result from the OLT</returns>
		public GetCcOnuPortMulticastVlanRequest.SendResult TryGet() {
			var req = new GetCcOnuPortMulticastVlanRequest();
			req.TargetPort = TargetPort;
			var ret = req.TrySend(olt);
			if(ret.IsSuccess) {
				TargetPort = ret.Response.TargetPort;
				// On success the response's tag list becomes this instance's list; its bounds must
				// match the current list or the setter throws.
				VlanTags = ret.Response.VlanTags;
			}
			return ret;
		}

		/// <summary>
		/// Sends an AddCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		public void Add() {
			TryAdd().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends an AddCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		/// <returns>Communication result from the OLT</returns>
		public AddCcOnuPortMulticastVlanRequest.SendResult TryAdd() {
			var req = new AddCcOnuPortMulticastVlanRequest();
			req.TargetPort = TargetPort;
			// The request is given this instance's own list, not a copy.
			req.VlanTags = VlanTags;
			var ret = req.TrySend(olt);
			if(ret.IsSuccess) {
				// Add and delete only refresh the port from the response; the tag list is left as
				// sent.
				TargetPort = ret.Response.TargetPort;
			}
			return ret;
		}

		/// <summary>
		/// Sends a DeleteCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		public void Delete() {
			TryDelete().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a DeleteCcOnuPortMulticastVlan message to the OLT and initializes
		/// this instance with the response parameters.
		/// </summary>
		/// <returns>Communication result from the OLT</returns>
		public DeleteCcOnuPortMulticastVlanRequest.SendResult TryDelete() {
			var req = new DeleteCcOnuPortMulticastVlanRequest();
			req.TargetPort = TargetPort;
			req.VlanTags = VlanTags;
			var ret = req.TrySend(olt);
			if(ret.IsSuccess) {
				TargetPort = ret.Response.TargetPort;
			}
			return ret;
		}


		public CcOnuPortMulticastVlanUtil Clone() {
			// The copy shares the same OLT connection but gets its own port label and tag list.
			var obj = new CcOnuPortMulticastVlanUtil(olt);
			obj.TargetPort = TargetPort.Clone();
			obj.VlanTags = VlanTags.Clone();
			return obj;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		public bool Equals(CcOnuPortMulticastVlanUtil other) {
			if((Object)other == null)
				return false;
			return TargetPort.Equals(other.TargetPort)
				&& VlanTags.EntriesEqual(other.VlanTags);
		}

		public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
			for(int i = 0; i < VlanTags.Count; i++) {
				VlanTags[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader) {
			try {
				TargetPort.Unpack(reader);
			} catch(MessageUnpackException ex) {
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
			try {
				VlanTags.Clear();
				// Tags are read to the end of the stream with no count, as in the response
				// message.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					var entry = new VlanTag();
					entry.Unpack(reader);
					VlanTags.Add(entry);
				}
			} catch(Exception) {
				throw new MessageUnpackException("VlanTags");
			}
		}
	}
}
