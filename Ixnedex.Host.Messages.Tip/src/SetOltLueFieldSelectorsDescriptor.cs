/*
 * Describes message 460 to the message framework: its request and response types, names, category,
 * the two request fields and converters to the related message 459. Two nested field descriptors
 * read and write FieldsCount and Fields on whichever supported message object they are given,
 * choosing the cast by its runtime type. The converters pass each conversion to a method on the
 * source message. The class keeps no state of its own and builds new descriptor and converter
 * objects on every call.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
		///	<summary>
		///	 Describes the SetOltLueFieldSelectors message.
		/// </summary>
		internal sealed class SetOltLueFieldSelectorsDescriptor : MessageDescriptor
		{

				/// <summary>
				/// Reads the byte that holds the number of entries in Fields. It overrides no
				/// SetValue, and CanSetValue reports false so callers do not try to write it.
				/// </summary>
				private sealed class FieldsCountResponseFieldDescriptor : FieldDescriptor<byte>
				{
						public override String ShortName
						{
								get { return "FieldsCount"; }
								}
						public override String LongName
						{
								get { return "Fields Count"; }
								}
						public override String Description
						{
								get { return "Number of elements in Fields"; }
								}
						public override Boolean CanSetValue
						{
								// Read-only, because the count always follows the list and is
								// never set directly.
								get { return false; }
								}
						public override byte GetValue(Object parent)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								// Both the Get response and this Set request expose FieldsCount,
								// so one descriptor serves either message. Any other parent type
								// is rejected.
								if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType()))
										return ((GetOltLueFieldSelectorsResponse)parent).FieldsCount;
								// IsAssignableFrom also accepts subclasses of either type. The Get
								// response is tested first, so an object matching both would be
								// read as a Get response.
								if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType()))
										return ((SetOltLueFieldSelectorsRequest)parent).FieldsCount;
								throw new ArgumentException("parent was not of correct type for this field");
								}
						}

			/// <summary>
			/// Exposes the Fields list of either supported message, accepting the same parent types
			/// as the count descriptor and testing them in the same order.
			/// </summary>
			private sealed class FieldsResponseFieldDescriptor : FieldDescriptor<BoundedList<OltFieldSelector>>
				{
						public override String ShortName
						{
								get { return "Fields"; }
								}
						public override String LongName
						{
								get { return "Fields"; }
								}
						public override String Description
						{
								get { return "LUE Field selectors"; }
								}
						/// <summary>
						/// A new count descriptor is created on each call, so no instance is shared
						/// between list infos.
						/// </summary>
						public override IListFieldInfo GetListInfo()
						{
								// The count field passed here is FieldsCount, which holds the
								// length of this list.
								return new ListFieldInfo<OltFieldSelector>(null, null, new FieldsCountResponseFieldDescriptor(), null);
								}
						public override BoundedList<OltFieldSelector> GetValue(Object parent)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType()))
										return ((GetOltLueFieldSelectorsResponse)parent).Fields;
								if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType()))
										return ((SetOltLueFieldSelectorsRequest)parent).Fields;
								throw new ArgumentException("parent was not of correct type for this field");
								}
						/// <summary>
						/// The value goes through the message's own Fields setter, so a null list
						/// or a list with different entry limits raises there.
						/// </summary>
						public override void SetValue(Object parent, BoundedList<OltFieldSelector> value)
						{
								if (parent == null)
										throw new ArgumentNullException("parent");
								if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType())){
										((GetOltLueFieldSelectorsResponse)parent).Fields = value;
										return;
										}								
								if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType())){
										((SetOltLueFieldSelectorsRequest)parent).Fields = value;
										return;
										}								
								// Reached only when the parent is of neither supported type, and
								// nothing is written in that case.
								throw new ArgumentException("parent was not of correct type for this field");
								}
						}

				public override Type RequestType { get { return typeof(SetOltLueFieldSelectorsRequest); } }
				public override Type ResponseType { get { return typeof(SetOltLueFieldSelectorsResponse); } }
				/// <summary>
				/// Must match the ID returned by both message classes (460).
				/// </summary>
				public override UInt16 MessageID { get { return  (UInt16)460; } }
				public override String ShortName { get { return "SetOltLueFieldSelectors"; } }
				public override String LongName { get { return "Set OLT LUE Field Selectors"; } }
				public override String Description { get { return "Changes the field selectors on the LUE of an OLT"; } }
				public override ICategory Category { get { return Categories.OltManagement; } }
				/// <summary>
				/// A Set request can be turned into a Get response for message 459 through
				/// ToGetResponse below. Each read of this property returns a new array.
				/// </summary>
				public override IEnumerable<IMessageConverter> RequestConverters
				{
						get {
								return new IMessageConverter[] {
							new MessageConverter<SetOltLueFieldSelectorsRequest, GetOltLueFieldSelectorsResponse>("To Get OLT LUE Field Selectors Response", (UInt16)459, ToGetResponse),
						};
								}
						}
				/// <summary>
				/// A Set response converts the other way, into a Get request for message 459,
				/// through ToGetRequest below.
				/// </summary>
				public override IEnumerable<IMessageConverter> ResponseConverters
				{
						get {
								return new IMessageConverter[] {
							new MessageConverter<SetOltLueFieldSelectorsResponse, GetOltLueFieldSelectorsRequest>("To Get OLT LUE Field Selectors Request", (UInt16)459, ToGetRequest),
						};
								}
						}

				/// <summary>
				/// These static adapters match the converter delegate signature and leave all work
				/// to the message's own method. A null source would throw NullReferenceException
				/// here.
				/// </summary>
				private static GetOltLueFieldSelectorsResponse ToGetResponse(SetOltLueFieldSelectorsRequest source)
				{
						return source.ToGetResponse();
						}

				private static GetOltLueFieldSelectorsRequest ToGetRequest(SetOltLueFieldSelectorsResponse source)
				{
						return source.ToGetRequest();
						}
				/// <summary>
				/// Lists the count descriptor before the list descriptor, and each call builds new
				/// instances.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetAllFields()
				{
						return new IFieldDescriptor[] {
							new FieldsCountResponseFieldDescriptor(),
							new FieldsResponseFieldDescriptor(),
						};
						}
				/// <summary>
				/// The request exposes both fields. No response fields are listed, because the
				/// response carries none.
				/// </summary>
				public override IEnumerable<IFieldDescriptor> GetRequestFields()
				{
						// Uses the same order and the same new-instance behaviour as GetAllFields.
						return new IFieldDescriptor[] {
							new FieldsCountResponseFieldDescriptor(),
							new FieldsResponseFieldDescriptor(),
						};
						}

		}
}
