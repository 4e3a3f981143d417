/*
 * Keeps an IGMP group list and an OLT connection so that a deletion can be set up once and sent
 * later. TryDelete builds a DeleteIgmpGroupsRequest, gives it this object's own Groups list, and
 * sends it over the stored connection. Delete does the same but turns errors into exceptions. Pack
 * and Unpack use the request's layout: a 16-bit count followed by the entries.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;


namespace Ixnedex.Host.Messages.Version1.Persistent {
	public class DeleteIgmpGroupsUtil : PackableNotifyBase, IEquatable<DeleteIgmpGroupsUtil>, ICloneable  {
		
		/// <summary>
		/// This is null after the parameterless constructor; ReInitializeOltConnection must set it
		/// before TryDelete, which sends through it.
		/// </summary>
		private OltCommunication olt;
		private BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> groups;
		
		
		public DeleteIgmpGroupsUtil(OltCommunication olt) {
			ReInitializeOltConnection(olt);
			
			groups = new BoundedList< Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave>();
		}
		public DeleteIgmpGroupsUtil() : this(null) {}
		
		public ushort GroupsCount {
			get { return unchecked((ushort)Groups.Count); }
		}
		
		public BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> Groups {
			get { return groups; }
			set {
				// Assigning the current list returns early and raises no change event.
				if (value == Groups) return;
				if (value == null) throw new ArgumentNullException();
				// The entry limits must match the existing list, so the bounds set in the
				// constructor stay fixed.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries) 
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				groups = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}
		public void Delete() {
			TryDelete().ThrowErrorExceptions();
		}
		public DeleteIgmpGroupsRequest.SendResult TryDelete() {
			DeleteIgmpGroupsRequest req = new DeleteIgmpGroupsRequest();
			// The request gets this very list, not a copy, so the two objects share the same
			// entries.
			req.Groups = Groups;
			// The reply has no fields, so nothing is copied back into this object after the send.
			DeleteIgmpGroupsRequest.SendResult sendResult = req.TrySend(olt);
			return sendResult;
		}
		
		public DeleteIgmpGroupsUtil Clone() {
			// The clone shares the same connection but gets its own copy of the list.
			var ret = new DeleteIgmpGroupsUtil(olt);
			ret.Groups = Groups.Clone();
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
		public bool Equals(DeleteIgmpGroupsUtil other)
		{
			if ((object)other == null) return false;
			// The connection is ignored; only the group entries are compared.
			return	Groups.EntriesEqual(other.Groups);
		}
		
		public override void Pack(BinaryWriter writer) {
			writer.Write((ushort)Groups.Count);
			for (int i = 0; i < Groups.Count; i++) {
				Groups[i].Pack(writer);
			}
		}
		public override void Unpack(BinaryReader reader) {
			ushort Groups_count;

			try {
				Groups_count = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("GroupsCount");
			}
			try {
				Groups.Clear();
				while (Groups.Count < Groups_count) {
					Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave new_GroupsEntry = new Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave();
					new_GroupsEntry.Unpack(reader);
					Groups.Add(new_GroupsEntry);
				}
			} catch (MessageUnpackException ex) {
				throw new MessageUnpackException("Groups", ex.FailurePath);
			}
		}
		
	}

} // namespace
