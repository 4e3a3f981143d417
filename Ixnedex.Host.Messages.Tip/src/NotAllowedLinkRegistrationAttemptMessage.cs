/*
 * Carries message 0x8014, which lists the MAC addresses of links whose registration attempt was
 * not allowed, together with the descriptor that exposes that list to the framework. The body is
 * nothing but MAC addresses back to back, with no count. Pack asks each address to write itself,
 * and Unpack keeps creating and unpacking addresses until the stream ends. GetByteLength counts
 * six bytes per address, so it agrees with the stream only while each MacAddress packs to six
 * bytes. The descriptor's single field reads and writes through the LinkMacs property.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// Begin Message NotAllowedLinkRegistrationAttempt
	/// <summary>
	/// Sent by the OLT when one or more links try to register but are not on the list of allowed links
	/// </summary>
	public sealed class NotAllowedLinkRegistrationAttemptMessage : PackableBase, IMessageResponse, IEquatable<NotAllowedLinkRegistrationAttemptMessage>
	{
		#region Constructor
		public NotAllowedLinkRegistrationAttemptMessage()
		{
			// The empty list's MinimumEntries and MaximumEntries become the bounds that the
			// LinkMacs setter enforces.
			linkMacs = new BoundedList<Utilities.MacAddress>();
		}
		#endregion
	
		#region Field Declarations
		private BoundedList<Utilities.MacAddress> linkMacs;

		#endregion

		#region Properties

		#region Field LinkMacs (BoundedList(MacAddress))
		public BoundedList<Utilities.MacAddress> LinkMacs
		{
			get { return linkMacs; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must keep the constructor's bounds; otherwise
				// ArgumentException is thrown and the old list stays.
				if ((value.MinimumEntries != this.linkMacs.MinimumEntries)||(value.MaximumEntries != this.linkMacs.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				linkMacs = value; 
			}
		}
		#endregion
		#endregion

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return 0x8014;}
		}
		#endregion

		#region IEquatable<NotAllowedLinkRegistrationAttemptMessage> Members

		public bool Equals(NotAllowedLinkRegistrationAttemptMessage other)
		{
			if ((object)other == null) { return false; }
			// Equality rests only on the address entries as compared by EntriesEqual.
			return this.LinkMacs.EntriesEqual(other.LinkMacs);
		}
		#endregion
		#region IPackable Methods
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			for (int index = 0; index < this.LinkMacs.Count; index++) 
			{ 
				// Each address writes its own bytes, with no count or separator between addresses.
				this.LinkMacs[index].Pack(writer); 
			}
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Clearing first lets one instance be reused without keeping addresses from an earlier
			// message.
			this.LinkMacs.Clear();
			// Reads until the end of the underlying stream, so this message must be last in it and
			// the stream must be seekable; an empty body gives an empty list.
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				// A fresh object on each pass keeps the list entries from sharing one instance.
				Utilities.MacAddress value = new Utilities.MacAddress();
				value.Unpack(reader);
				this.LinkMacs.Add(value);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int result = 0;
			// Six bytes per address, so 3 addresses give 18.
			result += this.LinkMacs.Count * 6;
			return result;
		}
		#endregion
		#region IMessageCloneable<Foo> Members

		public NotAllowedLinkRegistrationAttemptMessage Clone()
		{
			NotAllowedLinkRegistrationAttemptMessage result = new NotAllowedLinkRegistrationAttemptMessage();
			// The cloned list passes through the setter, so its bounds must equal those of the new
			// instance's default list.
			result.LinkMacs = this.LinkMacs.Clone(); 
			return result;
		}

		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
	// End Message

	#region NotAllowedLinkRegistrationAttemptDescriptor

	internal sealed class NotAllowedLinkRegistrationAttemptDescriptor : MessageDescriptor
	{
		#region Message Descriptor members

		public override Type RequestType
		{
			// No Request for this Message
			get { return null; }
		}

		public override Type ResponseType
		{
			get { return typeof(NotAllowedLinkRegistrationAttemptMessage); }
		}

		public override UInt16 MessageID
		{
			get { return 0x8014;}
		}
		
		public override string ShortName
		{
			get { return "NotAllowedLinkRegistrationAttempt";}
		}

		public override string LongName
		{
			get { return "Not Allowed Link Registration Attempt";}
		}

		public override string Description
		{
			get { return "Sent by the OLT when one or more links try to register but are not on the list of allowed links";}
		}

		public override ICategory Category
		{
			get { return Categories.Telbezo;}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {};}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {};}
		}


		/// <summary>
		/// Builds a new array on each call, holding the same single field as GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new LinkMacsResponseFieldDescriptor(),};

			return fields;

		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new LinkMacsResponseFieldDescriptor(),
};
			return fields;
		}


		#endregion

		#region Concrete Field Descriptors


		#region LinkMacsResponseFieldDescriptor

		private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<Utilities.MacAddress>> 
		{
			#region FieldDescriptor members
			public override string ShortName
			{
				get{return "LinkMacs";}
			}

			public override string LongName
			{
				get{return "Link Macs";}
			}
			
			public override string Description
			{
				get{return "Link MAC addresses";}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<Utilities.MacAddress>(null, null);
			}


			/// <summary>
			/// A null parent gives ArgumentNullException and a parent of any other type gives
			/// ArgumentException.
			/// </summary>
			public override BoundedList<Utilities.MacAddress> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && (typeof(NotAllowedLinkRegistrationAttemptMessage).IsAssignableFrom(parent.GetType()))) 
				{
					return ((NotAllowedLinkRegistrationAttemptMessage)parent).LinkMacs;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<Utilities.MacAddress> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Assigning through LinkMacs keeps its null and bounds checks, so an unsuitable
				// list throws here.
				if ((parent != null) && (typeof(NotAllowedLinkRegistrationAttemptMessage).IsAssignableFrom(parent.GetType()))) 
				{
					((NotAllowedLinkRegistrationAttemptMessage)parent).LinkMacs = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

				#endregion
		}		
		#endregion

		#endregion

	}
	#endregion

}
