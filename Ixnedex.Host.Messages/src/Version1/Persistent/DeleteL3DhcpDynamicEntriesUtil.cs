/*
 * Holds a target logical link and an OLT connection and uses them to delete that link's dynamic L3
 * DHCP entries. TryDelete sends a DeleteL3DhcpDynamicEntriesRequest for Target and, on success,
 * replaces Target with the link echoed in the response. Delete throws on failure instead of
 * returning the result. Pack and Unpack carry only Target.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent {
	public class DeleteL3DhcpDynamicEntriesUtil : PackableNotifyBase, IEquatable<DeleteL3DhcpDynamicEntriesUtil>, ICloneable  {
		
		/// <summary>
		/// This is null after the parameterless constructor until ReInitializeOltConnection sets
		/// it.
		/// </summary>
		private OltCommunication olt;
		private LogLink target;
		
		
		public DeleteL3DhcpDynamicEntriesUtil(OltCommunication olt) {
			ReInitializeOltConnection(olt);
			
			// Target starts as a default link and is never null, because the setter rejects null.
			target = new LogLink();
		}
		
		public DeleteL3DhcpDynamicEntriesUtil() : this(null) {}
		
		public LogLink Target {
			get { return target; }
			set {
				// Assigning an equal value returns early and raises no change event.
				if (value == Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}
		
		public void Delete() {
			TryDelete().ThrowErrorExceptions();
		}
		public DeleteL3DhcpDynamicEntriesRequest.SendResult TryDelete() {
			DeleteL3DhcpDynamicEntriesRequest req = new DeleteL3DhcpDynamicEntriesRequest();
			req.Target = Target;
			DeleteL3DhcpDynamicEntriesRequest.SendResult sendResult = req.TrySend(olt);
			// Target is overwritten only after a successful send, so a failed attempt leaves the
			// stored link unchanged.
			if (sendResult.IsSuccess) {
				Target = sendResult.Response.Target;
			}
			return sendResult;
		}
		
		public DeleteL3DhcpDynamicEntriesUtil Clone() {
			var ret = new DeleteL3DhcpDynamicEntriesUtil(olt);
			// The clone shares the connection but gets its own copy of the link.
			ret.Target = Target.Clone();
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
		public bool Equals(DeleteL3DhcpDynamicEntriesUtil other)
		{
			if ((object)other == null) return false;
			return	Target.Equals(other.Target);
		}
		
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
		}
		public override void Unpack(BinaryReader reader) {
			try {
				Target.Unpack(reader);
			} catch (MessageUnpackException ex) {
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
		}
		
	}

} // namespace
