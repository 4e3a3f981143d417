/*
 * Registers the message with code 0x02BC and pairs its request and response types under the
 * Classification category. DestID is the ID field and appears in both request and response. Mac
 * appears only in the request. Each field descriptor reads and writes the matching property on the
 * message object it is given.
 */
using System.Collections.Generic;
using Utilities;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class AddDestinationStaticEntryWithOverwriteDynamicDescriptor : MessageDescriptor
	{
		public AddDestinationStaticEntryWithOverwriteDynamicDescriptor()
		: base(
		typeof(AddDestinationStaticEntryWithOverwriteDynamicRequest),
		typeof(AddDestinationStaticEntryWithOverwriteDynamicResponse),
		0x02BC,
		@"AddDestinationStaticEntryWithOverwriteDynamic",
		@"Add Destination Static Entry With Overwrite Dynamic",
		@"Add static entries per destination with Overwrite dynamic",
		Categories.Classification)
		{
		}
		/// <summary>
		/// An empty iterator is returned instead of null, so callers can enumerate it without a
		/// null check.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				yield break;
			}
		}
		/// <summary>
		/// As with the request side, no response converters are yielded.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield break;
			}
		}
		
		/// <summary>
		/// Each call creates fresh descriptor instances. DestID is listed once even though it
		/// belongs to both directions.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor();
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_Request_MacFieldDescriptor();
		}

		/// <summary>
		/// DestID is the only field that identifies the message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor();
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_Request_MacFieldDescriptor();
		}

		/// <summary>
		/// The response carries only DestID back, which the caller can read after a send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor();
		}


	}
	/// <summary>
	/// A single descriptor covers both message types, with a GetValue and SetValue overload for
	/// each.
	/// </summary>
	class AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor
		: FieldDescriptor<ushort, AddDestinationStaticEntryWithOverwriteDynamicRequest, AddDestinationStaticEntryWithOverwriteDynamicResponse>
	{
		public AddDestinationStaticEntryWithOverwriteDynamic_IDField_DestIDFieldDescriptor()
		: base(
		@"DestID",
		@"Dest I D",
		@"Target destination ID")
		{
		}

		
		public override ushort GetValue(AddDestinationStaticEntryWithOverwriteDynamicRequest parent)
		{
			return parent.DestID;
		}

		public override void SetValue(AddDestinationStaticEntryWithOverwriteDynamicRequest parent, ushort value)
		{
			parent.DestID = value;
		}
		
		
		public override ushort GetValue(AddDestinationStaticEntryWithOverwriteDynamicResponse parent)
		{
			return parent.DestID;
		}

		public override void SetValue(AddDestinationStaticEntryWithOverwriteDynamicResponse parent, ushort value)
		{
			parent.DestID = value;
		}
	}
	/// <summary>
	/// This descriptor is typed only on the request, since the response has no Mac field.
	/// </summary>
	class AddDestinationStaticEntryWithOverwriteDynamic_Request_MacFieldDescriptor
		: FieldDescriptor<Utilities.MacAddress, AddDestinationStaticEntryWithOverwriteDynamicRequest>
	{
		public AddDestinationStaticEntryWithOverwriteDynamic_Request_MacFieldDescriptor()
		: base(
		@"Mac",
		@"MAC",
		@"Learned MAC address")
		{
		}

		
		public override Utilities.MacAddress GetValue(AddDestinationStaticEntryWithOverwriteDynamicRequest parent)
		{
			return parent.Mac;
		}

		public override void SetValue(AddDestinationStaticEntryWithOverwriteDynamicRequest parent, Utilities.MacAddress value)
		{
			parent.Mac = value;
		}
	}
}
