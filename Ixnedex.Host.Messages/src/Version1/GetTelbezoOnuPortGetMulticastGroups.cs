using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOnuPortGetMulticastGroupsResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuPortGetMulticastGroupsResponse>
	{

		///
		/// Gets the message ID assigned to this message
		///
		ushort IMessagePart.MessageID
		{
			get { return 279; }
		}

		///
		/// Used to determine whether or not another GetTelbezoOnuPortGetMulticastGroupsResponse object is equivalent to this one.
		///
		/// The GetTelbezoOnuPortGetMulticastGroupsResponse object to compare to.
		/// true if the GetTelbezoOnuPortGetMulticastGroupsResponse objects are equivalent to each other, false if they are not.
		public bool Equals(GetTelbezoOnuPortGetMulticastGroupsResponse other)
		{
			if(other == null)
				return false;
			// Groups are compared entry by entry, so two separate lists with equal items in the
			// same order count as equal.
			return TargetPort.Equals(other.TargetPort) && Groups.EntriesEqual((IList<Structures.TelbezoMulticastGroupBase>)(other.Groups));
		}

		private Structures.TelbezoOnuPortLabel targetPort;

		private BoundedList<Structures.TelbezoMulticastGroupBase> groups;

		public GetTelbezoOnuPortGetMulticastGroupsResponse()
		{
			targetPort = new Structures.TelbezoOnuPortLabel();
			groups = new BoundedList<Structures.TelbezoMulticastGroupBase>();
		}

		///
		/// Target ONU port
		///
		public Structures.TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				// An equal reference returns early, before the null check, so no change event is
				// raised.
				if (value == TargetPort) return;
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		///
		/// List of multicast groups
		///
		public BoundedList<Structures.TelbezoMulticastGroupBase> Groups
		{
			get { return groups; }
			set
			{
				if (value == Groups) return;
				if (value == null) throw new ArgumentNullException();
				// Swapping in a list with different bounds would change the limits that Add
				// enforces. Only lists with the same MinimumEntries and MaximumEntries are
				// accepted; to change the contents, edit the existing list or pass one built with
				// matching bounds.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}
		}

		///
		/// Writes the contents of this GetTelbezoOnuPortGetMulticastGroupsResponse object to a BinaryWriter object.
		///
		/// The BinaryWriter object to write this object's contents to.
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)TargetPort).Pack(writer);
			for(int i=0; i<Groups.Count; i++)
			{
				((PackableBase)(Groups[i])).Pack(writer);
			}
		}

		///
		/// Reads the contents of a BinaryReader object and fills this object with the values.
		///
		/// The BinaryReader object to read this object's contents from.
		public override void Unpack(BinaryReader reader)
		{
			// A failure is rethrown with this field's name prepended to the inner failure path, so
			// the error shows which nested field could not be read.
			try { ((PackableBase)TargetPort).Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
			try
			{
				// The list is cleared first so that unpacking into a reused instance replaces the
				// old groups rather than appending to them.
				Groups.Clear();
				// Groups have no count prefix on the wire, so every byte left after TargetPort is
				// read as groups until the stream ends. This only works if the reader's stream
				// holds exactly one message body; trailing bytes would be parsed as another group.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					Structures.TelbezoMulticastGroupBase item = Structures.TelbezoMulticastGroupBase.StaticUnpack(reader);
					Groups.Add(item);
				}
			}
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Groups", ex.FailurePath); }
		}
		///
		/// Gets the byte length of this GetTelbezoOnuPortGetMulticastGroupsResponse instance
		///
		///The length in bytes.
		public virtual int GetByteLength()
		{
			int result = 0;
			// The 8 bytes are the fixed packed size of TargetPort. Groups add their own lengths,
			// so a response with two 5-byte groups gives 8 + 5 + 5 = 18.
			result += 8;
			for(int i=0; i<Groups.Count; i++) result += ((IHasByteLength)(Groups[i])).GetByteLength();
			return result;
		}

		///
		/// Creates a clone of the current GetTelbezoOnuPortGetMulticastGroupsResponse
		///
		/// The cloned GetTelbezoOnuPortGetMulticastGroupsResponse
		public GetTelbezoOnuPortGetMulticastGroupsResponse Clone()
		{
			GetTelbezoOnuPortGetMulticastGroupsResponse result = new GetTelbezoOnuPortGetMulticastGroupsResponse();
			// TargetPort and Groups are cloned so the copy shares no mutable state with this
			// instance. Clone passes through the Groups setter, which works because a cloned list
			// keeps the same bounds.
			result.TargetPort = TargetPort.Clone();
			result.Groups = Groups.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}




	}

	/// <summary>
	/// Maps message ID 279 to its request and response types and lists the fields generic tools can
	/// show. The ID must match the MessageID returned by both message classes.
	/// </summary>
	internal class GetTelbezoOnuPortGetMulticastGroupsDescriptor : MessageDescriptor
	{
		public GetTelbezoOnuPortGetMulticastGroupsDescriptor()
			: base(typeof(GetTelbezoOnuPortGetMulticastGroupsRequest),typeof(GetTelbezoOnuPortGetMulticastGroupsResponse),279,"GetTelbezoOnuPortGetMulticastGroups","Get Telbezo ONU Port Get Multicast Groups","Get the list of multicast groups for an ONU port",Categories.Telbezo)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[2];
			// TargetPort is the ID field shared by request and response. Groups appears only in
			// the response.
			result[0] = new GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor();
			result[1] = new GetTelbezoOnuPortGetMulticastGroups_Response_GroupsFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[2];
			result[0] = new GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor();
			result[1] = new GetTelbezoOnuPortGetMulticastGroups_Response_GroupsFieldDescriptor();

			return result;
		}

	}

	internal class GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor : FieldDescriptor<Structures.TelbezoOnuPortLabel,GetTelbezoOnuPortGetMulticastGroupsRequest,GetTelbezoOnuPortGetMulticastGroupsResponse>
	{
		public GetTelbezoOnuPortGetMulticastGroups_IDField_TargetPortFieldDescriptor()
			: base("TargetPort","Target Port","Target ONU port")
		{ }

		public override Structures.TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortGetMulticastGroupsRequest parent)
		{ return parent.TargetPort; }

		public override void SetValue(GetTelbezoOnuPortGetMulticastGroupsRequest parent, Structures.TelbezoOnuPortLabel value)
		{ parent.TargetPort = value; }

		public override Structures.TelbezoOnuPortLabel GetValue(GetTelbezoOnuPortGetMulticastGroupsResponse parent)
		{ return parent.TargetPort; }

		public override void SetValue(GetTelbezoOnuPortGetMulticastGroupsResponse parent, Structures.TelbezoOnuPortLabel value)
		{ parent.TargetPort = value; }
	}

		internal class GetTelbezoOnuPortGetMulticastGroups_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<Structures.TelbezoMulticastGroupBase>, GetTelbezoOnuPortGetMulticastGroupsResponse>
		{
			public GetTelbezoOnuPortGetMulticastGroups_Response_GroupsFieldDescriptor()
				: base("Groups", "Groups", "List of multicast groups")
			{ }

			public override IListFieldInfo GetListInfo()
			{
				// All four arguments are null, so tools get no list limits from this descriptor.
				return new ListFieldInfo<Structures.TelbezoMulticastGroupBase>(null, null, null, null);
			}

			public override BoundedList<Structures.TelbezoMulticastGroupBase> GetValue(GetTelbezoOnuPortGetMulticastGroupsResponse parent)
			{ return parent.Groups; }

			public override void SetValue(GetTelbezoOnuPortGetMulticastGroupsResponse parent, BoundedList<Structures.TelbezoMulticastGroupBase> value)
			{ parent.Groups = value; }
		}

}

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	///
	/// A persistent utility for performing a GetTelbezoOnuPortGetMulticastGroups operation.
	///
	public class GetTelbezoOnuPortGetMulticastGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuPortGetMulticastGroupsUtil>
	{

		/// <summary>
		/// Re-initializes the OLT connection, allowing the same utility to be used on multiple OLT's
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Gets data from the OLT, throws an exception on failure.
		/// </summary>
		public void Get()
		{
			SendRawMessageResponse response = TryGet();
			response.ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries to get data from the OLT, returns whether it was successful or not.
		/// </summary>
		/// <returns>Whether the get was successful or not.</returns>
		public GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult TryGet()
		{
			GetTelbezoOnuPortGetMulticastGroupsRequest request = new GetTelbezoOnuPortGetMulticastGroupsRequest();
			request.TargetPort = TargetPort;

			// The OLT connection may be null when the parameterless constructor was used and
			// ReInitializeOltConnection has not been called since.
			GetTelbezoOnuPortGetMulticastGroupsRequest.SendResult response = request.TrySend(this.olt);
			if(response.IsSuccess)
			{
				// The util's fields are only overwritten on success, so a failed get leaves the
				// earlier values in place. Groups takes the response's own list object rather than
				// a copy.
				TargetPort = response.Response.TargetPort;
				Groups = response.Response.Groups;
			}
			return response;
		}

		private OltCommunication olt;

		private Structures.TelbezoOnuPortLabel targetPort;

		private BoundedList<Structures.TelbezoMulticastGroupBase> groups;

		public GetTelbezoOnuPortGetMulticastGroupsUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			targetPort = new Structures.TelbezoOnuPortLabel();
			groups = new BoundedList<Structures.TelbezoMulticastGroupBase>();
		}

		public GetTelbezoOnuPortGetMulticastGroupsUtil()
			: this(null)
		{}

		///
		/// Target ONU port
		///
		public Structures.TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == TargetPort) return;
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		///
		/// List of multicast groups
		///
		public BoundedList<Structures.TelbezoMulticastGroupBase> Groups
		{
			get { return groups; }
			set
			{
				if (value == Groups) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}
		}

		///
		/// Creates a clone of the current GetTelbezoOnuPortGetMulticastGroupsUtil
		///
		/// The cloned GetTelbezoOnuPortGetMulticastGroupsUtil
		public GetTelbezoOnuPortGetMulticastGroupsUtil Clone()
		{
			// The clone shares the same OLT connection object; only the message data is
			// deep-copied.
			GetTelbezoOnuPortGetMulticastGroupsUtil result = new GetTelbezoOnuPortGetMulticastGroupsUtil(this.olt);
			result.TargetPort = TargetPort.Clone();
			result.Groups = Groups.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		
		///
		/// Used to determine whether or not another GetTelbezoOnuPortGetMulticastGroupsUtil object is equivalent to this one.
		///
		/// The GetTelbezoOnuPortGetMulticastGroupsUtil object to compare to.
		/// true if the GetTelbezoOnuPortGetMulticastGroupsUtil objects are equivalent to each other, false if they are not.
		public bool Equals(GetTelbezoOnuPortGetMulticastGroupsUtil other)
		{
			if(other == null)
				return false;
			return TargetPort.Equals(other.TargetPort) && Groups.EntriesEqual((IList<Structures.TelbezoMulticastGroupBase>)(other.Groups));
		}


		///
		/// Writes the contents of this GetTelbezoOnuPortGetMulticastGroupsUtil object to a BinaryWriter object.
		///
		/// The BinaryWriter object to write this object's contents to.
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)TargetPort).Pack(writer);
			for(int i=0; i<Groups.Count; i++)
			{
				((PackableBase)(Groups[i])).Pack(writer);
			}
		}

		///
		/// Reads the contents of a BinaryReader object and fills this object with the values.
		///
		/// The BinaryReader object to read this object's contents from.
		public override void Unpack(BinaryReader reader)
		{
			try { ((PackableBase)TargetPort).Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
			try
			{
				Groups.Clear();
				// As in the response, groups are read until the end of the stream because no count
				// is packed.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					Structures.TelbezoMulticastGroupBase item = Structures.TelbezoMulticastGroupBase.StaticUnpack(reader);
					Groups.Add(item);
				}
			}
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Groups", ex.FailurePath); }
		}
	}
}
