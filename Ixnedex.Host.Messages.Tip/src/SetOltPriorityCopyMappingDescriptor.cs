/*
 * Describes message 0x5a, the OLT priority copy mapping set, to a generic message framework. It
 * supplies names, category, request and response types, per-field accessors and converters to the
 * Get message 0x59. Each nested field descriptor reads or writes one property on a parent object
 * by checking the parent's runtime type against exactly two message classes that share that field.
 * Descriptors with a Request suffix accept the Get request and the Set response. Descriptors with
 * a Response suffix accept the Get response and the Set request. For that reason the Set request's
 * field list uses the Response-named descriptors, and the Set response uses the Request-named one.
 */
#region Designer Notes
#pragma warning disable 1591 // Disable missing XML comment warnings
#endregion

using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	sealed class SetOltPriorityCopyMappingDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Bound to the two messages that carry only a reserved block:
		/// GetOltPriorityCopyMappingRequest and SetOltPriorityCopyMappingResponse.
		/// </summary>
		private class SetToZeroRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "SetToZero"; }
			}

			public override string LongName
			{
				get { return "Set To Zero"; }
			}

			public override string Description
			{
				get { return "Reserved set to zero"; }
			}

			/// <summary>
			/// Reserved bytes are shown in hex rather than as decimal values.
			/// </summary>
			public override FieldDisplayMode DisplayMode
			{
				get
				{
					return FieldDisplayMode.Hex;
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				// The same value 10 is passed twice here, while the Map A and Map B lists pass
				// null and 8 plus an element descriptor.
				return new ListFieldInfo<byte>(10, 10);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				// A null parent raises ArgumentNullException, which callers can tell apart from
				// the ArgumentException thrown for a parent of the wrong type.
				if(parent == null)
					throw new ArgumentNullException("parent");

				// IsAssignableFrom on the runtime type also admits subclasses. Any parent matching
				// neither class falls through to the ArgumentException below.
				if(parent != null && typeof(GetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingRequest)parent).SetToZero;

				if(parent != null && typeof(SetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingResponse)parent).SetToZero;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				// Same two-type dispatch as GetValue. The list is assigned as given, with no
				// length check in this descriptor.
				if(parent != null && typeof(GetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingRequest)parent).SetToZero = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingResponse)parent).SetToZero = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		/// <summary>
		/// Same SetToZero field as above, but bound to GetOltPriorityCopyMappingResponse and
		/// SetOltPriorityCopyMappingRequest. Both of those messages also carry the mode,
		/// precedence, COS and map fields.
		/// </summary>
		private class SetToZeroResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "SetToZero"; }
			}

			public override string LongName
			{
				get { return "Set To Zero"; }
			}

			public override string Description
			{
				get { return "Reserved set to zero"; }
			}

			public override FieldDisplayMode DisplayMode
			{
				get
				{
					return FieldDisplayMode.Hex;
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(10, 10);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				// A Get response is tested first, then a Set request. Both expose a SetToZero
				// property of the same list type, so either can be read through this one
				// descriptor.
				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).SetToZero;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).SetToZero;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).SetToZero = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).SetToZero = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Like every Response-named descriptor below, this one accepts a Get response or a Set
		/// request. GetRequestFields relies on this to expose the Set request's fields.
		/// </summary>
		private class ModeAResponseFieldDescriptor : FieldDescriptor<PriCopySelect>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "ModeA"; }
			}

			public override string LongName
			{
				get { return "Mode A"; }
			}

			public override string Description
			{
				get { return "Set to TOS"; }
			}

			/// <summary>
			/// The parent must be a GetOltPriorityCopyMappingResponse or a
			/// SetOltPriorityCopyMappingRequest. Passing a Set response, which has no ModeA here,
			/// throws ArgumentException.
			/// </summary>
			public override PriCopySelect GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).ModeA;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).ModeA;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, PriCopySelect value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).ModeA = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).ModeA = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Mirrors ModeA for the second mode value, with the same two accepted parent types.
		/// </summary>
		private class ModeBResponseFieldDescriptor : FieldDescriptor<PriCopySelect>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "ModeB"; }
			}

			public override string LongName
			{
				get { return "Mode B"; }
			}

			public override string Description
			{
				get { return "Set to COS"; }
			}

			public override PriCopySelect GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).ModeB;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).ModeB;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, PriCopySelect value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).ModeB = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).ModeB = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Precedence value of type PriCopyPrec, read and written through the same two parent types
		/// as the mode fields.
		/// </summary>
		private class PrecResponseFieldDescriptor : FieldDescriptor<PriCopyPrec>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "Prec"; }
			}

			public override string LongName
			{
				get { return "Prec"; }
			}

			public override string Description
			{
				get { return "Precedence for copy"; }
			}

			public override PriCopyPrec GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).Prec;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).Prec;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, PriCopyPrec value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).Prec = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).Prec = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Plain byte field; this descriptor applies no range check, so any 0 to 255 value is
		/// passed through to the message.
		/// </summary>
		private class DefaultCosResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "DefaultCos"; }
			}

			public override string LongName
			{
				get { return "Default Cos"; }
			}

			public override string Description
			{
				get { return "Default COS"; }
			}

			public override byte GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).DefaultCos;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).DefaultCos;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, byte value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).DefaultCos = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).DefaultCos = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Read-only: CanSetValue is false and there is no SetValue override. The count can be
		/// shown but not edited through this descriptor.
		/// </summary>
		private class MapACountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "MapACount"; }
			}

			public override string LongName
			{
				get { return "Map A Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Map A"; }
			}

			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				// Returns whatever MapACount the message itself reports. Nothing here recomputes
				// it from the MapA list.
				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).MapACount;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).MapACount;

				throw new ArgumentException("parent was not of correct type for this field");

			}
			#endregion
		}
		/// <summary>
		/// The list of Map A entries, bound to the same two parent types as MapACount.
		/// </summary>
		private class MapAResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "MapA"; }
			}

			public override string LongName
			{
				get { return "Map A"; }
			}

			public override string Description
			{
				get { return "Map for A"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// A new list info is built on each call, with this same descriptor type passed as
				// its last argument.
				return new ListFieldInfo<byte>(null, 8, new MapAResponseFieldDescriptor());
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).MapA;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).MapA;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			/// <summary>
			/// Replaces the whole list on the parent. MapACount is not touched by this descriptor,
			/// and any link between the two lies in the message class.
			/// </summary>
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).MapA = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).MapA = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		/// <summary>
		/// Same read-only pattern as MapACount, for Map B.
		/// </summary>
		private class MapBCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "MapBCount"; }
			}

			public override string LongName
			{
				get { return "Map B Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Map B"; }
			}

			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).MapBCount;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).MapBCount;

				throw new ArgumentException("parent was not of correct type for this field");

			}
			#endregion
		}
		private class MapBResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			#region FieldDescriptor Members
			public override string ShortName
			{
				get { return "MapB"; }
			}

			public override string LongName
			{
				get { return "Map B"; }
			}

			public override string Description
			{
				get { return "Map for B"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// Same construction as Map A's list info, with a new Map B descriptor passed in.
				return new ListFieldInfo<byte>(null, 8, new MapBResponseFieldDescriptor());
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltPriorityCopyMappingResponse)parent).MapB;

				if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltPriorityCopyMappingRequest)parent).MapB;

				throw new ArgumentException("parent was not of correct type for this field");

			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltPriorityCopyMappingResponse).IsAssignableFrom(parent.GetType()))
					((GetOltPriorityCopyMappingResponse)parent).MapB = value;
				else if(parent != null && typeof(SetOltPriorityCopyMappingRequest).IsAssignableFrom(parent.GetType()))
					((SetOltPriorityCopyMappingRequest)parent).MapB = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}
		#region MessageDescriptor Members

		/// <summary>
		/// The descriptor is keyed to the Set pair. The Get pair is reached only through the
		/// converters below.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(SetOltPriorityCopyMappingRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetOltPriorityCopyMappingResponse); }
		}

		public override ushort MessageID
		{
			// 0x5a is the Set message's ID. The converters below target the Get message ID 0x59.
			get { return 0x5a; }
		}

		public override string ShortName
		{
			get { return "SetOltPriorityCopyMapping"; }
		}

		public override string LongName
		{
			get { return "Set OLT Priority Copy Mapping"; }
		}

		public override string Description
		{
			get { return "OLT priority copy mapping"; }
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is returned on each access. Its one converter turns a Set request
				// into a Get response carrying the same values.
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltPriorityCopyMappingRequest, GetOltPriorityCopyMappingResponse>( "To Get OLT Priority Copy Mapping Response", 0x59, ToGetResponse )
				};
			}
		}

		private static GetOltPriorityCopyMappingResponse ToGetResponse(SetOltPriorityCopyMappingRequest source)
		{
			// Delegates to the message's own ToGetResponse, so the field copying lives with the
			// message class rather than the descriptor.
			return source.ToGetResponse();
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Mirror of the request converter: a Set response becomes a Get request, both
				// holding only the reserved block.
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltPriorityCopyMappingResponse, GetOltPriorityCopyMappingRequest>( "To Get OLT Priority Copy Mapping Request", 0x59, ToGetRequest )
				};
			}
		}

		private static GetOltPriorityCopyMappingRequest ToGetRequest(SetOltPriorityCopyMappingResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists each descriptor class once. Both SetToZero variants are included because each
			// is bound to a different pair of message types.
			return new IFieldDescriptor[]
			{
				new SetToZeroRequestFieldDescriptor(),				
				new SetToZeroResponseFieldDescriptor(),				
				new ModeAResponseFieldDescriptor(),				
				new ModeBResponseFieldDescriptor(),				
				new PrecResponseFieldDescriptor(),				
				new DefaultCosResponseFieldDescriptor(),				
				new MapACountResponseFieldDescriptor(),				
				new MapAResponseFieldDescriptor(),				
				new MapBCountResponseFieldDescriptor(),				
				new MapBResponseFieldDescriptor()				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// Every descriptor except SetToZeroRequestFieldDescriptor. That one cannot read a
			// SetOltPriorityCopyMappingRequest and would throw ArgumentException if used on it.
			return new IFieldDescriptor[]
			{
				new SetToZeroResponseFieldDescriptor(),				
				new ModeAResponseFieldDescriptor(),				
				new ModeBResponseFieldDescriptor(),				
				new PrecResponseFieldDescriptor(),				
				new DefaultCosResponseFieldDescriptor(),				
				new MapACountResponseFieldDescriptor(),				
				new MapAResponseFieldDescriptor(),				
				new MapBCountResponseFieldDescriptor(),				
				new MapBResponseFieldDescriptor()				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The Set response carries only the reserved block. Its one field uses the descriptor
			// that accepts SetOltPriorityCopyMappingResponse.
			return new IFieldDescriptor[]
			{
				new SetToZeroRequestFieldDescriptor()				
			};
		}

		#endregion
	}
}
