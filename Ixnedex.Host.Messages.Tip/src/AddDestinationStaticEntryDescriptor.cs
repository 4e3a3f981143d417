/*
 * Describes message 467 to the message framework: its request and response types, display names,
 * category, field accessors and converters to the delete message 468. The nested field descriptors
 * read and write fields on message objects by testing the runtime type of the object passed in, so
 * one descriptor serves both the add and delete classes. The field-list methods tell callers which
 * fields belong to the ID, the request and the response, matching what the request and response
 * classes actually pack.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
		///	<summary>
		///	 Describes the AddDestinationStaticEntry message.
		/// </summary>
		internal sealed class AddDestinationStaticEntryDescriptor : MessageDescriptor
		{

				/// <summary>
				/// Accessor for DestID, which all four add and delete request and response classes
				/// carry. GetValue and SetValue try the classes in a fixed order using
				/// IsAssignableFrom. A null parent throws ArgumentNullException.
				/// </summary>
				private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
				{
						public override String ShortName
						{
								get { return "DestID"; }
								}
						public override String LongName
						{
								get { return "Dest I D"; }
								}
						public override String Description
						{
								get { return "Target destination ID"; }
								}
						public override UInt16 GetValue(Object parent)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								if (parent != null && typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
										return ((AddDestinationStaticEntryRequest)parent).DestID;
								if (parent != null && typeof(AddDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
										return ((AddDestinationStaticEntryResponse)parent).DestID;
								if (parent != null && typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
										return ((DeleteDestinationStaticEntryRequest)parent).DestID;
								if (parent != null && typeof(DeleteDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
										return ((DeleteDestinationStaticEntryResponse)parent).DestID;
								// Reached when the parent is none of the four classes, for example
								// a SetOltLueFieldSelectorsRequest.
								throw new ArgumentException("parent was not of correct type for this field");
								}
						public override void SetValue(Object parent, UInt16 value)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								if (parent != null && typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType())){
										((AddDestinationStaticEntryRequest)parent).DestID = value;
										return;
										}								
								if (parent != null && typeof(AddDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType())){
										((AddDestinationStaticEntryResponse)parent).DestID = value;
										return;
										}								
								if (parent != null && typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType())){
										((DeleteDestinationStaticEntryRequest)parent).DestID = value;
										return;
										}								
								if (parent != null && typeof(DeleteDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType())){
										((DeleteDestinationStaticEntryResponse)parent).DestID = value;
										return;
										}								
								throw new ArgumentException("parent was not of correct type for this field");
								}
						}

			/// <summary>
			/// Accessor for Mac, covering only the two request classes because the response classes
			/// have no MAC field. Passing an AddDestinationStaticEntryResponse therefore ends in
			/// ArgumentException rather than returning a value.
			/// </summary>
			private sealed class MacRequestFieldDescriptor : FieldDescriptor<MacAddress>
				{
						public override String ShortName
						{
								get { return "Mac"; }
								}
						public override String LongName
						{
								get { return "MAC"; }
								}
						public override String Description
						{
								get { return "Learned MAC address"; }
								}
						public override MacAddress GetValue(Object parent)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								if (parent != null && typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
										return ((AddDestinationStaticEntryRequest)parent).Mac;
								if (parent != null && typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
										return ((DeleteDestinationStaticEntryRequest)parent).Mac;
								throw new ArgumentException("parent was not of correct type for this field");
								}
						public override void SetValue(Object parent, MacAddress value)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								// Assigning through the Mac property means a null value is
								// rejected by AddDestinationStaticEntryRequest's setter with
								// ArgumentNullException, not stored.
								if (parent != null && typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType())){
										((AddDestinationStaticEntryRequest)parent).Mac = value;
										return;
										}								
								if (parent != null && typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType())){
										((DeleteDestinationStaticEntryRequest)parent).Mac = value;
										return;
										}								
								throw new ArgumentException("parent was not of correct type for this field");
								}
						}

				public override Type RequestType { get { return typeof(AddDestinationStaticEntryRequest); } }
				public override Type ResponseType { get { return typeof(AddDestinationStaticEntryResponse); } }
				/// <summary>
				/// Must stay equal to the 467 returned by IMessagePart.MessageID on both the
				/// request and response classes.
				/// </summary>
				public override UInt16 MessageID { get { return  (UInt16)467; } }
				public override String ShortName { get { return "AddDestinationStaticEntry"; } }
				public override String LongName { get { return "Add Destination Static Entry"; } }
				public override String Description { get { return "Add/delete static entries per destination"; } }
				public override ICategory Category { get { return Categories.Classification; } }
				public override IEnumerable<IMessageConverter> RequestConverters
				{
						get {
								// Converts an add request into message 468 through
								// ToDeleteRequest, which copies DestID and a clone of Mac. The
								// result therefore does not share its MacAddress instance with the
								// source.
								return new IMessageConverter[] {
							new MessageConverter<AddDestinationStaticEntryRequest, DeleteDestinationStaticEntryRequest>("To Delete Destination Static Entry Request", (UInt16)468, ToDeleteRequest),
						};
								}
						}
				public override IEnumerable<IMessageConverter> ResponseConverters
				{
						get {
								// The response conversion copies only DestID, the response's
								// single field.
								return new IMessageConverter[] {
							new MessageConverter<AddDestinationStaticEntryResponse, DeleteDestinationStaticEntryResponse>("To Delete Destination Static Entry Response", (UInt16)468, ToDeleteResponse),
						};
								}
						}

				private static DeleteDestinationStaticEntryRequest ToDeleteRequest(AddDestinationStaticEntryRequest source)
				{
						return source.ToDeleteRequest();
						}

				private static DeleteDestinationStaticEntryResponse ToDeleteResponse(AddDestinationStaticEntryResponse source)
				{
						return source.ToDeleteResponse();
						}
				/// <summary>
				/// Each call builds new descriptor instances, so callers can enumerate the result
				/// without sharing state between calls.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetAllFields()
				{
						return new IFieldDescriptor[] {
							new DestIDIDFieldDescriptor(),
							new MacRequestFieldDescriptor(),
						};
						}
				/// <summary>
				/// DestID is the only ID field. It is the same field that
				/// AddDestinationStaticEntryRequest.SendResult compares between a successful
				/// request and its response, throwing IDFieldMismatchException when they differ.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetIDFields()
				{
						return new IFieldDescriptor[] {
							new DestIDIDFieldDescriptor(),
						};
						}
				/// <summary>
				/// Listed in the order Pack writes them: DestID as 2 bytes, then Mac as 6, giving
				/// the 8 bytes from GetByteLength.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetRequestFields()
				{
						return new IFieldDescriptor[] {
							new DestIDIDFieldDescriptor(),
							new MacRequestFieldDescriptor(),
						};
						}
				/// <summary>
				/// Only DestID, since the response packs and unpacks just its 2-byte DestID.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetResponseFields()
				{
						return new IFieldDescriptor[] {
							new DestIDIDFieldDescriptor(),
						};
						}

		}
}
