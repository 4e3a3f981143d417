using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Data structure for Link Discovery
	/// </summary>
	public class LinkDiscoveryMessage
		: PackableNotifyBase, IMessageResponse, IEquatable<LinkDiscoveryMessage>
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public LinkDiscoveryMessage() : base()
		{
			// Both parts start non-null, so Pack, Equals, Clone and GetByteLength can dereference
			// them without checks, even before any value is assigned.
			linkMac = new MacAddress();
			info = new LinkInformationBase();
		}
		private MacAddress linkMac;

		/// <summary>
		/// Link that the information is referring to
		/// </summary>
		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				// This check runs before the null check, so assigning null while LinkMac already
				// equals null by the == operator returns silently instead of throwing.
				if (value == this.LinkMac)
					return;
				if (value == null)
					throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}
		private LinkInformationBase info;

		/// <summary>
		/// ONU/link information
		/// </summary>
		public LinkInformationBase Info
		{
			get { return info; }
			set
			{
				// Reference comparison only: assigning an equal but distinct Info object still
				// replaces the field and raises PropertyChanged.
				if ((object)value == (object)this.Info)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();
				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}

		/// <summary>
		/// 0x8002 must match the ID passed to LinkDiscoveryDescriptor, or the descriptor and the
		/// message disagree about which frames this type handles.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x8002; }
		}

		/// <summary>
		/// Returns true of the field values of the two structures are equal, false otherwise
		/// </summary>
		/// <param name="other">The other structure to compare</param>
		/// <returns>A bool representing equality</returns>
		public bool Equals( LinkDiscoveryMessage other )
		{
			if ((object)other == null)
				return false;
			return
				this.LinkMac.Equals(other.LinkMac) &&
				this.Info.Equals(other.Info) ;
		}

		/// <summary>
		/// Packs the structure to a byte stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is the MAC first, then the link information; Unpack reads in the same
			// order, so both must change together.
			LinkMac.Pack(writer);
			Info.Pack(writer);
		}

		/// <summary>
		/// Unpacks the structure from a byte stream
		/// </summary>
		/// <param name="reader">the stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any failure reading the MAC is reported as a failure of "LinkMac", and the inner
				// exception's details are dropped.
				LinkMac.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LinkMac");
			}
			try
			{
				// Only MessageUnpackException is wrapped here so that "Info" is prefixed to the
				// inner failure path; any other exception type from Info.Unpack passes through
				// unchanged.
				Info.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Info", e.FailurePath);
			}
		}

		/// <summary>
		/// Computes the number of bytes needed to represent the structure once it is packed.
		/// </summary>
		/// <returns>The number of bytes the structure will take to represent</returns>
		public virtual int GetByteLength()
		{
			int result = 0;
			// A MAC address always packs to 6 bytes, so only Info contributes a variable length;
			// for example, a 10-byte Info gives 16.
			result += 6; // MacAddress
			result += this.Info.GetByteLength(); 
			return result;
		}

		/// <summary>
		/// Creates a duplicate copy of the structure
		/// </summary>
		/// <returns>A duplicate of the structure</returns>
		public LinkDiscoveryMessage Clone()
		{
			LinkDiscoveryMessage result = new LinkDiscoveryMessage();
			// Both parts are cloned rather than shared, so editing the copy never changes this
			// message's MAC or Info objects.
			result.LinkMac = this.LinkMac.Clone();
			result.Info = this.Info.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}


	}

	/// <summary>
	/// Message Descriptor for Link Discovery
	/// </summary>
	class LinkDiscoveryDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Identifies the Link Discovery messages
		/// </summary>
		public LinkDiscoveryDescriptor()
			: base(null,
				typeof(LinkDiscoveryMessage),
				0x8002, "LinkDiscovery",  "Link Discovery", "Sent by the OLT when a link is discovered", Categories.OnuManagement)
		{
		}

		/// <summary>
		/// Conversion for message Link Discovery
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters are offered: a discovery notification cannot be turned into any
				// other message.
				return new IMessageConverter[0];
			}
		}
		/// <summary>
		/// Conversion for message Link Discovery - Response
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// Enumerate fields for message Link Discovery
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The same two fields appear in the full list and in the response list, since this
			// message has no request side.
			return new IFieldDescriptor[]
			{
				new LinkDiscovery_Response_LinkMacFieldDescriptor(),
				new LinkDiscovery_Response_InfoFieldDescriptor(),
			};
		}
		/// <summary>
		/// Enumerate fields for message Link Discovery - Response
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new LinkDiscovery_Response_LinkMacFieldDescriptor(),
				new LinkDiscovery_Response_InfoFieldDescriptor(),
			};
		}

	}

	class LinkDiscovery_Response_LinkMacFieldDescriptor :
			FieldDescriptor<MacAddress, LinkDiscoveryMessage>
	{
		public LinkDiscovery_Response_LinkMacFieldDescriptor()
			:base("LinkMac", "Link MAC", "Link that the information is referring to")
		{
		}


		public override MacAddress GetValue(LinkDiscoveryMessage parent)
		{
			return parent.LinkMac;
		}


		public override void SetValue(LinkDiscoveryMessage parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}

	class LinkDiscovery_Response_InfoFieldDescriptor :
			FieldDescriptor<LinkInformationBase, LinkDiscoveryMessage>
	{
		public LinkDiscovery_Response_InfoFieldDescriptor()
			:base("Info", "Info", "ONU/link information")
		{
		}


		public override LinkInformationBase GetValue(LinkDiscoveryMessage parent)
		{
			return parent.Info;
		}


		public override void SetValue(LinkDiscoveryMessage parent, LinkInformationBase value)
		{
			parent.Info = value;
		}
	}
}
