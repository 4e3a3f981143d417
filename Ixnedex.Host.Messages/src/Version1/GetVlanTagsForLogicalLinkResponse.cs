/*
 * Defines the response that carries a logical link and its list of VLAN tag entries, together with
 * the descriptor and field descriptors that expose it to the message framework. On the wire the
 * response is the link, then a 16-bit entry count, then each entry, and Unpack reads the fields
 * back in that same order. Link is the identifying field that the request and response share, and
 * one descriptor reads and writes it on both types. TagsCount has no storage of its own and is
 * always derived from the current Tags list.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// Get VLAN tags associated with link
	/// </summary>
	/// <remarks>
	/// <br><h4>RESPONSE MESSAGE STRUCTURE</h4></br>
	/// <p>Structure of response message data:</p>
	/// <center>
	/// <table rules="all" border="1" cellspacing="0" cellpadding="5" width="100%">
	/// <tr valign=top align=center style="background-color:#d9e0f0">
	///    <td align="left" width="14%"><b>Field&nbsp;Name</b></td>
	///    <td width="14%">Link</td>
	///    <td width="13%">TagsCount</td>
	///    <td width="13%">Tags[TagsCount]</td></tr>
	///  <tr valign=top align=center>
	///    <td align="left">Data Type</b></td>
	///    <td>LogLink</td>
	///    <td>UInt16</td>
	///    <td>OltVlanTagAndTrans[TagsCount]</td></tr>
	///  <tr valign=top align=center style="background-color:#f0f3f9">
	///   <td align="left">Byte Offset</td>
	///    <td>0</td>
	///    <td>10</td>
	///    <td>12</td></tr>
	///  <tr valign=top align=center>
	///    <td align="left">Size in Bytes</td>
	///    <td>10</td>
	///    <td>2</td>
	///    <td>Varies</td></tr>
	/// </table>
	/// </center>
	///
	/// <p>
	/// <b>Response Minimum Size = 12 bytes.  <br/>
	/// Response Maximum Size = 262 bytes.</b>
	/// </p>
	/// </remarks>
	public class GetVlanTagsForLogicalLinkResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetVlanTagsForLogicalLinkResponse>
	{
		/// <summary>
		/// Never null: the constructor creates a default link and the setter rejects null.
		/// </summary>
		private Structures.LogLink link;
		/// <summary>
		/// Can only be replaced by a list whose MinimumEntries and MaximumEntries match the current
		/// list, so the list bounds set here persist.
		/// </summary>
		private BoundedList<Structures.OltVlanTagAndTrans> tags;


		/// <summary>
		/// Instantiates a new message response
		/// </summary>
		public GetVlanTagsForLogicalLinkResponse()
		{
			// Starting with a default link and an empty list means Pack and GetByteLength work
			// before anything is assigned; in that state the packed size is 10 + 2 = 12 bytes.
			link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
			tags = new BoundedList<Ixnedex.Host.Messages.Version1.Structures.OltVlanTagAndTrans>();
		}

		/// <summary>
		/// Link to get VLANs for
		/// </summary>
		public Structures.LogLink Link
		{
			get
			{
				return link;
			}

			set
			{
				// An assignment for which value == Link holds returns quietly, so no
				// PropertyChanged event is raised for it. Null only reaches the throw below when
				// the current link is not equal to it.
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
		public BoundedList<Structures.OltVlanTagAndTrans> Tags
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
				// A list with different bounds is refused, so the entry limits of Tags cannot be
				// widened or narrowed through this setter.
				if(value.MinimumEntries != tags.MinimumEntries || value.MaximumEntries != tags.MaximumEntries)
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

				tags = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Tags"));
			}
		}


		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Matches 0x002a, the ID that the descriptor registers for this request and
				// response pair.
				return (ushort)(uint)(42);
			}
		}

		#endregion

		#region IEquatable<GetVlanTagsForLogicalLinkResponse> Members

		public bool Equals(GetVlanTagsForLogicalLinkResponse other)
		{
			if(other == null)
				return false;
			// The lists are compared with EntriesEqual rather than by reference, so a clone with
			// the same entries compares equal.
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
			// The write order must mirror Unpack: the link, then the count as a ushort, then each
			// entry packed in list order.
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
				// The nested failure path is kept and "Link" is added to it, so the error names
				// the field where reading stopped.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Link", ex.FailurePath);
			}
			ushort tagsCount = 0;
			try
			{
				// Any exception while reading the count, such as reaching the end of the stream,
				// is reported as a TagsCount unpack failure.
				tagsCount = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("TagsCount");
			}
			try
			{
				// Clearing first means unpacking into a reused instance replaces the old entries
				// instead of appending to them. The loop then reads exactly tagsCount entries, and
				// a count of 0 leaves the list empty.
				Tags.Clear();
				while(Tags.Count < tagsCount)
				{
					Structures.OltVlanTagAndTrans temp = new Ixnedex.Host.Messages.Version1.Structures.OltVlanTagAndTrans();
					temp.Unpack(reader);
					Tags.Add(temp);
				}
			}
			catch(Ixnedex.Host.MessageFramework.MessageUnpackException ex)
			{
				// Only MessageUnpackException is rewrapped with "Tags" as its prefix; other
				// exception types pass through unchanged.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Tags", ex.FailurePath);
			}
		}

		/// <summary>
		/// Gets the size in bytes that this instance will be when packed.
		/// </summary>
		/// <returns>Size of this instance in bytes.</returns>
		public virtual int GetByteLength()
		{
			// Fixed sizes are 10 bytes for the link and 4 bytes for each entry. For example, with
			// 3 tags the size is 10 + 2 + 3 × 4 = 24 bytes.
			int size = 0;
			size += 10;	// Link
			size += 2;	// Tags Count
			size += 4 * Tags.Count;	// OltVlanTagAndTrans
			return size;
		}

		#endregion

		#region ICloneable Members

		public GetVlanTagsForLogicalLinkResponse Clone()
		{
			GetVlanTagsForLogicalLinkResponse clone = new GetVlanTagsForLogicalLinkResponse();

			// The clone receives the results of Link.Clone and Tags.Clone through its setters, so
			// the cloned list must pass the bounds check in the Tags setter.
			clone.Link = Link.Clone();
			clone.Tags = Tags.Clone();
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion
	}


	// Message descriptor
	internal class GetVlanTagsForLogicalLinkDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Registers the request and response types under ID 0x002a, together with the display
		/// names, the description and the Classification category.
		/// </summary>
		public GetVlanTagsForLogicalLinkDescriptor() : base(typeof(GetVlanTagsForLogicalLinkRequest), typeof(GetVlanTagsForLogicalLinkResponse), (ushort)(uint)0x002a,
																"GetVlanTagsForLogicalLink", "Get VLAN Tags for Logical Link",
																"Get VLAN tags associated with link",
																Categories.Classification)
		{
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters are declared for the request, and none for the response below.
				return new IMessageConverter[]{
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Link appears only once because the same descriptor serves both the request and the
			// response.
			return new IFieldDescriptor[]{
				new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
				new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor(),
				new GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor(),
				};
		}

		/// <summary>
		/// Link is both the only ID field and the only request field.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
				};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
				new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
				};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
				new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor(),
				new GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor(),
				};
		}
	} // GetVlanTagsForLogicalLinkDescriptor


	#region Field descriptors

	// GetVlanTagsForLogicalLink.IDField.Link.Descriptor
	internal class GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor : FieldDescriptor<Structures.LogLink, GetVlanTagsForLogicalLinkRequest, GetVlanTagsForLogicalLinkResponse>
	{
		/// <summary>
		/// Has separate GetValue and SetValue overloads for the request and the response, so one
		/// field definition covers the Link property of both types.
		/// </summary>
		public GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor()
			: base("Link", "Link", "Link to get VLANs for")
		{
		}

		public override Structures.LogLink GetValue(GetVlanTagsForLogicalLinkRequest parent)
		{
			return parent.Link;
		}
		public override void SetValue(GetVlanTagsForLogicalLinkRequest parent, Structures.LogLink value)
		{
			parent.Link = value;
		}


		public override Structures.LogLink GetValue(GetVlanTagsForLogicalLinkResponse parent)
		{
			return parent.Link;
		}
		public override void SetValue(GetVlanTagsForLogicalLinkResponse parent, Structures.LogLink value)
		{
			parent.Link = value;
		}
	}

	// GetVlanTagsForLogicalLink.Response.TagsCount.Descriptor
	internal class GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor : FieldDescriptor<ushort, GetVlanTagsForLogicalLinkResponse>
	{
		public GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor()
			: base("TagsCount", "Tags Count", "Number of elements in Tags")
		{
		}

		public override bool CanSetValue
		{
			get
			{
				// TagsCount is computed from Tags.Count and has no setter, so the descriptor
				// reports the field as read-only.
				return false;
			}
		}

		public override ushort GetValue(GetVlanTagsForLogicalLinkResponse parent)
		{
			return parent.TagsCount;
		}
	}

	// GetVlanTagsForLogicalLink.Response.Tags.Descriptor
	internal class GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltVlanTagAndTrans>, GetVlanTagsForLogicalLinkResponse>
	{
		public GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor()
			: base("Tags", "Tags", "Tags associated with link")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Links the Tags list to the TagsCount descriptor as its count field; both null
			// arguments are passed through unchanged.
			return new ListFieldInfo<Structures.OltVlanTagAndTrans>(null, null,
					new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor());
		}

		public override BoundedList<Structures.OltVlanTagAndTrans> GetValue(GetVlanTagsForLogicalLinkResponse parent)
		{
			return parent.Tags;
		}
		public override void SetValue(GetVlanTagsForLogicalLinkResponse parent, BoundedList<Structures.OltVlanTagAndTrans> value)
		{
			parent.Tags = value;
		}
	}
	#endregion
} // Ixnedex.Host.Messages.Version1
