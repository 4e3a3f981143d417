namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using Ixnedex.Host.MessageFramework;
	using Messages = Ixnedex.Host.Messages.Version1;

	/// <summary>
	/// Utility class for message Get VLAN tags associated with link.<br/>
	/// Get VLAN tags associated with link
	/// </summary>
	/// <remarks>
	/// <see cref="GetVlanTagsForLogicalLinkUtil"/> is a persistent container with
	/// a similar API to <see cref="GetVlanTagsForLogicalLinkRequest"/> and
	/// <see cref="GetVlanTagsForLogicalLinkResponse"/>.
	/// </remarks>
	public class GetVlanTagsForLogicalLinkUtil : PackableNotifyBase, ICloneable, IEquatable<GetVlanTagsForLogicalLinkUtil>
	{
		/// <summary>
		/// Connection used by TryGet; it may be null until ReInitializeOltConnection supplies one.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;
		private Messages.Structures.LogLink link;
		private BoundedList<Messages.Structures.OltVlanTagAndTrans> tags;

		/// <summary>
		/// Instantiates a new instance
		/// </summary>
		public GetVlanTagsForLogicalLinkUtil(OltCommunicationLib.OltCommunication olt)
		{
			// The connection is stored through the same method used after deserialization, so both
			// paths set it alike.
			ReInitializeOltConnection(olt);
			link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
			tags = new BoundedList<Ixnedex.Host.Messages.Version1.Structures.OltVlanTagAndTrans>();
		}
		/// <summary>
		/// Instantiates a new instance
		/// </summary>
		public GetVlanTagsForLogicalLinkUtil() : this(null)
		{}

		/// <summary>
		/// Link to get VLANs for
		/// </summary>
		public Messages.Structures.LogLink Link
		{
			get
			{
				return link;
			}

			set
			{
				if(value == Link)
					return;
				if(value == null)
					throw new System.ArgumentNullException();

				link = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
			}
		}

		/// <summary>
		/// Number of elements in Tags
		/// </summary>
		public ushort TagsCount => (ushort)Tags.Count;

		/// <summary>
		/// Tags associated with link
		/// </summary>
		public BoundedList<Messages.Structures.OltVlanTagAndTrans> Tags
		{
			get
			{
				return tags;
			}

			set
			{
				if(value == Tags)
					return;
				if(value == null)
					throw new System.ArgumentNullException();
				// A replacement list must keep the same entry bounds as the current one.
				if(value.MinimumEntries != tags.MinimumEntries || value.MaximumEntries != tags.MaximumEntries)
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

				tags = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Tags"));
			}
		}


		/// <summary>
		/// Used by a persistent collection of <see cref="GetVlanTagsForLogicalLinkUtil"/>
		/// to initialize connection after deserialization.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Issues a request message and retrieves a response message, updating this
		/// instance and throwing exceptions on failure.
		/// </summary>
		public void Get()
		{
			// Get is TryGet plus throwing on any recorded error; the state update happens inside
			// TryGet.
			var result = TryGet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Issues a request message and retrieves a response message, updating this instance.
		/// </summary>
		public Messages.GetVlanTagsForLogicalLinkRequest.SendResult TryGet()
		{
			var send = new Messages.GetVlanTagsForLogicalLinkRequest();
			// Only the link is sent; the tags in this instance play no part in the request.
			send.Link = Link;
			var results = send.TrySend(olt);
			// On failure the stored link and tags stay as they were.
			if(results.IsSuccess)
			{
				Link = results.Response.Link;
				// The response's list is adopted by reference, not copied.
				Tags = results.Response.Tags;
			}
			return results;
		}

		#region ICloneable Members

		public GetVlanTagsForLogicalLinkUtil Clone()
		{
			// The clone shares the same connection but gets its own copies of link and tags.
			GetVlanTagsForLogicalLinkUtil clone = new GetVlanTagsForLogicalLinkUtil(olt);

			clone.Link = Link.Clone();
			clone.Tags = Tags.Clone();
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		#region IEquatable<GetVlanTagsForLogicalLinkUtil> Members

		public bool Equals(GetVlanTagsForLogicalLinkUtil other)
		{
			if(other == null)
				return false;
			return	Link.Equals(other.Link)
					&& Tags.EntriesEqual(other.Tags);
		}
		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs this instance into an array of bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter that array will be written into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Same wire layout as the response message: link, 16-bit count, then each tag.
			Link.Pack(writer);
			writer.Write((ushort)Tags.Count);
			for(int i = 0; i < Tags.Count; i++)
				Tags[i].Pack(writer);
		}

		/// <summary>
		/// Unpacks a BinaryReader into this instance.
		/// </summary>
		/// <param name="reader">BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				Link.Unpack(reader);
			}
			catch(Ixnedex.Host.MessageFramework.MessageUnpackException ex)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Link", ex.FailurePath);
			}
			ushort tagsCount = 0;
			try
			{
				tagsCount = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("TagsCount");
			}
			try
			{
				// Cleared first so tags from an earlier unpack never remain.
				Tags.Clear();
				while(Tags.Count < tagsCount)
				{
					Messages.Structures.OltVlanTagAndTrans temp = new Ixnedex.Host.Messages.Version1.Structures.OltVlanTagAndTrans();
					temp.Unpack(reader);
					Tags.Add(temp);
				}
			}
			catch(Ixnedex.Host.MessageFramework.MessageUnpackException ex)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Tags", ex.FailurePath);
			}
		}

		#endregion
	}

} // Ixnedex.Host.Messages.Version1.Persistent
