/*
 * Describes message 515, which sets a PPPoE+ entry for one destination, to the message framework:
 * its request and response types, display names, category and field descriptors. Its converters
 * turn a Set request into a Get response, and a Set response into a Get request, of message 514,
 * delegating to the messages' own ToGetResponse and ToGetRequest methods. Each nested field
 * descriptor reads or writes one field across several message types. It tests the parent object's
 * type in turn and throws ArgumentException for any type it does not list. The request carries
 * DestID plus the tag value list and its count; the response lists only DestID.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetPppoePlusEntryForDestinationBasedModesDescriptor : MessageDescriptor
	{

		public override Type RequestType
		{
			get
			{
				return typeof(SetPppoePlusEntryForDestinationBasedModesRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(SetPppoePlusEntryForDestinationBasedModesResponse);
			}
		}

		public override UInt16 MessageID
		{
			get
			{
				return 515;
			}
		}

		public override string ShortName
		{
			get
			{
				return "SetPppoePlusEntryForDestinationBasedModes";
			}
		}

		public override string LongName
		{
			get
			{
				return "Set PPPoE+ Entry (for Destination-based Modes)";
			}
		}

		public override string Description
		{
			get
			{
				return "Manage destination-based PPPoE+ entries";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Pppoe;
			}
		}

		/// <summary>
		/// A new array and converter are built on every read of this property; 514 is paired with
		/// the Get type the converter produces.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new[]							 
					{
						new MessageConverter<SetPppoePlusEntryForDestinationBasedModesRequest, GetPppoePlusEntryForDestinationBasedModesResponse>("To Get PPPoE+ Entry (for Destination-based Modes) Response", 514, ToGetResponse)
					};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new[]							 
					{
						new MessageConverter<SetPppoePlusEntryForDestinationBasedModesResponse, GetPppoePlusEntryForDestinationBasedModesRequest>("To Get PPPoE+ Entry (for Destination-based Modes) Request", 514, ToGetRequest)
					};
			}
		}

		/// <summary>
		/// These static wrappers give the converters above a method group to reference; the
		/// conversion itself lives on the message classes.
		/// </summary>
		private static GetPppoePlusEntryForDestinationBasedModesResponse ToGetResponse(SetPppoePlusEntryForDestinationBasedModesRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetPppoePlusEntryForDestinationBasedModesRequest ToGetRequest(SetPppoePlusEntryForDestinationBasedModesResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]						   
				{
					new DestIDIDFieldDescriptor(), 
					new TagValueCountResponseFieldDescriptor(), 
					new TagValueResponseFieldDescriptor(), 
				};
		}

		/// <summary>
		/// DestID is the only field listed as an ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]						   
				{
					new DestIDIDFieldDescriptor(), 
				};
		}

		/// <summary>
		/// The request fields are the same three as GetAllFields: DestID, the tag value count and
		/// the tag value list.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]						   
				{
					new DestIDIDFieldDescriptor(), 
					new TagValueCountResponseFieldDescriptor(), 
					new TagValueResponseFieldDescriptor(), 
				};
		}

		/// <summary>
		/// The Set response exposes only DestID, unlike the request, which also carries the tag
		/// value and its count.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]						   
				{
					new DestIDIDFieldDescriptor(), 
				};
		}

		/// <summary>
		/// Reads and writes DestID on all four Get and Set message types; its description gives 0
		/// as meaning all destinations.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{

			public override string ShortName
			{
				get
				{
					return "DestID";
				}
			}

			public override string LongName
			{
				get
				{
					return "Dest I D";
				}
			}

			public override string Description
			{
				get
				{
					return "Target destination ID (0 for all destinations)";
				}
			}

			public override UInt16 GetValue(object parent)
			{
				// A null parent throws ArgumentNullException before any type test; a parent of an
				// unlisted type falls through to the ArgumentException at the end.
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesRequest))
				{
					return ((GetPppoePlusEntryForDestinationBasedModesRequest)(parent)).DestID;
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesResponse))
				{
					return ((GetPppoePlusEntryForDestinationBasedModesResponse)(parent)).DestID;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesRequest))
				{
					return ((SetPppoePlusEntryForDestinationBasedModesRequest)(parent)).DestID;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesResponse))
				{
					return ((SetPppoePlusEntryForDestinationBasedModesResponse)(parent)).DestID;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Mirrors GetValue's type tests; each branch returns right after assigning so that
			/// only one type is written.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesRequest))
				{
					((GetPppoePlusEntryForDestinationBasedModesRequest)(parent)).DestID = value;
					return;
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesResponse))
				{
					((GetPppoePlusEntryForDestinationBasedModesResponse)(parent)).DestID = value;
					return;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesRequest))
				{
					((SetPppoePlusEntryForDestinationBasedModesRequest)(parent)).DestID = value;
					return;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesResponse))
				{
					((SetPppoePlusEntryForDestinationBasedModesResponse)(parent)).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the number of tag value bytes. It is read-only: there is no SetValue override,
		/// and CanSetValue returns false.
		/// </summary>
		private class TagValueCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{

			public override string ShortName
			{
				get
				{
					return "TagValueCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Tag Value Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Tag Value";
				}
			}

			public override Byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				// Only the Get response and the Set request are tested, so a Get request or Set
				// response parent throws ArgumentException.
				if ((parent is GetPppoePlusEntryForDestinationBasedModesResponse))
				{
					return ((GetPppoePlusEntryForDestinationBasedModesResponse)(parent)).TagValueCount;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesRequest))
				{
					return ((SetPppoePlusEntryForDestinationBasedModesRequest)(parent)).TagValueCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

		}

		/// <summary>
		/// Gives access to the tag value byte list on the same two message types as the count
		/// field.
		/// </summary>
		private class TagValueResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
		{

			public override string ShortName
			{
				get
				{
					return "TagValue";
				}
			}

			public override string LongName
			{
				get
				{
					return "Tag Value";
				}
			}

			public override string Description
			{
				get
				{
					return "Relay-Session-ID TAG value";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				// The list info is built around a new instance of this same descriptor, with the
				// other three arguments left null.
				return new ListFieldInfo<Byte>(null, null, new TagValueResponseFieldDescriptor(), null);
			}

			public override BoundedList<Byte> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesResponse))
				{
					return ((GetPppoePlusEntryForDestinationBasedModesResponse)(parent)).TagValue;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesRequest))
				{
					return ((SetPppoePlusEntryForDestinationBasedModesRequest)(parent)).TagValue;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Replaces the whole list through the message's TagValue property instead of editing
			/// entries in place; other parent types throw as in GetValue.
			/// </summary>
			public override void SetValue(object parent, BoundedList<Byte> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent is GetPppoePlusEntryForDestinationBasedModesResponse))
				{
					((GetPppoePlusEntryForDestinationBasedModesResponse)(parent)).TagValue = value;
					return;
				}
				if ((parent is SetPppoePlusEntryForDestinationBasedModesRequest))
				{
					((SetPppoePlusEntryForDestinationBasedModesRequest)(parent)).TagValue = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
