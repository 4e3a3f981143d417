/*
 * Describes the get-destination message pair to a generic message framework: it names
 * GetDestinationRequest and GetDestinationResponse as the request and response types, gives
 * message ID 405 and the Domain category, and lists the fields each side carries. Each field is
 * described by a private nested descriptor that reads or writes one property on a parent message
 * after testing the parent's runtime type, so one descriptor can serve several message classes.
 * The field-list methods, the list info and the converter properties build new arrays and
 * descriptor instances on every call, and the descriptors hold no state of their own. Two
 * converters link this message to the set-destination message with ID 406.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port
	/// 
	/// </summary>
	internal sealed class GetDestinationDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		#region Fields
		
		/// <summary>
		/// Only GetDestinationResponse carries UsageCount, so any other parent type is rejected.
		/// </summary>
		private class UsageCountResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			
			/// <summary>
			/// The three text properties of each descriptor return constant strings, so every
			/// instance of a descriptor reports the same names and description.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "UsageCount";
				}
			}
			
			public override string LongName
			{
				get
				{
					return "Usage Count";
				}
			}
			
			public override string Description
			{
				get
				{
					return "Usage count (included oly in the get response)";
				}
			}
			
			/// <summary>
			/// Returns UsageCount from the parent. A null parent throws ArgumentNullException
			/// before any type test. A parent that is not a GetDestinationResponse or a subclass of
			/// it, for example a GetDestinationRequest, throws ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				// The null test repeats the one above and is always true by this point; only the
				// type test decides the branch.
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).UsageCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Applies the same null and type checks as GetValue. The early return after the write
			/// is what keeps a valid parent from reaching the ArgumentException at the end.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).UsageCount = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Every destination message carries DestId, so this descriptor accepts all four types. It
		/// is the single ID field used to match a response to its request.
		/// </summary>
		private class DestIdIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			
			public override string ShortName
			{
				get
				{
					return "DestId";
				}
			}
			
			public override string LongName
			{
				get
				{
					return "Dest ID";
				}
			}
			
			public override string Description
			{
				get
				{
					return "Destination ID (user-defined)";
				}
			}
			
			/// <summary>
			/// Tests the parent against the four destination message types in turn and reads DestId
			/// from the first one that matches. For example, a SetDestinationResponse fails the
			/// first test and is read by the second branch. Any other type falls through to
			/// ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				// IsAssignableFrom is checked against each type in turn, and the first match wins;
				// since all these classes are sealed, the order only matters for readability.
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).DestId;
				}
				if (((parent != null) 
							&& typeof(SetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.SetDestinationResponse)(parent)).DestId;
				}
				if (((parent != null) 
							&& typeof(GetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationRequest)(parent)).DestId;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).DestId;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Each branch returns right after its write, so at most one DestId is written per
			/// call. Removing a return would let a valid parent fall through to the final throw
			/// after being modified.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).DestId = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.SetDestinationResponse)(parent)).DestId = value;
					return;
				}
				if (((parent != null) 
							&& typeof(GetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.GetDestinationRequest)(parent)).DestId = value;
					return;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).DestId = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// DomainId exists only on the set request and the get response, which are the two forms
		/// that carry the full destination.
		/// </summary>
		private class DomainIdRequestFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			
			public override string ShortName
			{
				get
				{
					return "DomainId";
				}
			}
			
			public override string LongName
			{
				get
				{
					return "Domain ID";
				}
			}
			
			public override string Description
			{
				get
				{
					return "Domain ID (must correspond to an existing domain)";
				}
			}
			
			/// <summary>
			/// Only SetDestinationRequest and GetDestinationResponse are accepted here. A
			/// GetDestinationRequest or SetDestinationResponse throws ArgumentException, even
			/// though DestIdIDFieldDescriptor accepts both of them.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).DomainId;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).DomainId;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Writes DomainId on one of the same two types. Any other parent throws
			/// ArgumentException after the null check.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).DomainId = value;
					return;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).DomainId = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// CanSetValue is false and no SetValue is overridden, because the count is always derived
		/// from Links.Count and cannot be edited directly.
		/// </summary>
		private class LinksCountRequestFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte>
		{
			
			public override string ShortName
			{
				get
				{
					return "LinksCount";
				}
			}
			
			public override string LongName
			{
				get
				{
					return "Links Count";
				}
			}
			
			public override string Description
			{
				get
				{
					return "Number of elements in Links";
				}
			}
			
			/// <summary>
			/// Returning false marks the field as read-only to the framework. Because of this, the
			/// class overrides only GetValue.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}
			
			/// <summary>
			/// Reads the byte LinksCount property from either accepted type, so the reported count
			/// lies between 0 and 255. The same two types as Links are accepted, and the same
			/// exceptions are thrown for a null or wrong parent.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).LinksCount;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).LinksCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// This one descriptor serves Links on both SetDestinationRequest and
		/// GetDestinationResponse.
		/// </summary>
		private class LinksRequestFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink>>
		{
			
			public override string ShortName
			{
				get
				{
					return "Links";
				}
			}
			
			public override string LongName
			{
				get
				{
					return "Links";
				}
			}
			
			public override string Description
			{
				get
				{
					return "The set of links (must all terminate at the same ONU port)";
				}
			}
			
			/// <summary>
			/// Builds a new ListFieldInfo on every call. It passes 8 as the bound and a fresh
			/// LinksCountRequestFieldDescriptor as the field that reports the list's length.
			/// </summary>
			public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
			{
				// The list info gives the same maximum of 8 as the message constructors. If one
				// limit changes, the other must change with it.
				return new Ixnedex.Host.MessageFramework.ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.DestinationLink>(null, 8, new GetDestinationDescriptor.LinksCountRequestFieldDescriptor(), null);
			}
			
			/// <summary>
			/// Returns the parent's Links property for the two types that carry a link list. A null
			/// or wrong parent throws in the same way as the other descriptors.
			/// </summary>
			public override Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> GetValue(object parent)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).Links;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).Links;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Assigns the given list to the parent's Links property. The value is passed through
			/// without any check here, so a null value is not rejected by this method.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> value)
			{
				if ((parent == null))
				{
					throw new System.ArgumentNullException("parent");
				}
				if (((parent != null) 
							&& typeof(SetDestinationRequest).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.SetDestinationRequest)(parent)).Links = value;
					return;
				}
				if (((parent != null) 
							&& typeof(GetDestinationResponse).IsAssignableFrom(parent.GetType())))
				{
					((Ixnedex.Host.Messages.Tip.GetDestinationResponse)(parent)).Links = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
		
		#region member variables
		/// <summary>
		/// The request type accepted here is the same one that DestIdIDFieldDescriptor and
		/// GetRequestFields describe.
		/// </summary>
		public override System.Type RequestType
		{
			get
			{
				return typeof(Ixnedex.Host.Messages.Tip.GetDestinationRequest);
			}
		}
		
		/// <summary>
		/// The response type is the only type that UsageCountResponseFieldDescriptor accepts, and
		/// it is one of the two types that DomainId and Links accept.
		/// </summary>
		public override System.Type ResponseType
		{
			get
			{
				return typeof(Ixnedex.Host.Messages.Tip.GetDestinationResponse);
			}
		}
		
		/// <summary>
		/// The value 405 identifies this message pair. The converters below target 406, which is a
		/// different ID.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 405;
			}
		}
		
		public override string ShortName
		{
			get
			{
				return "GetDestination";
			}
		}
		
		public override string LongName
		{
			get
			{
				return "Get Destination";
			}
		}
		
		public override string Description
		{
			get
			{
				return "Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port";
			}
		}
		
		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get
			{
				// Returns the shared Domain category object from Categories.
				return Categories.Domain;
			}
		}
		
		/// <summary>
		/// The request side converts a get request into a set response, since both carry only
		/// DestId. The value 406 is the target message's ID.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				// A new one-element array is built on each get, so callers never share the array
				// between reads.
				Ixnedex.Host.MessageFramework.IMessageConverter[] converters = new Ixnedex.Host.MessageFramework.IMessageConverter[1];
				// The converter is labeled "To Set Destination Response" and targets ID 406. The
				// delegate wraps the static ToSetResponse method below.
				converters[0] = new Ixnedex.Host.MessageFramework.MessageConverter<GetDestinationRequest, SetDestinationResponse>("To Set Destination Response", 406, new Ixnedex.Host.MessageFramework.MessagePartConverter<GetDestinationRequest, SetDestinationResponse>(ToSetResponse));
				return converters;
			}
		}
		
		/// <summary>
		/// The response side turns a fetched destination into a set request that can be edited and
		/// re-sent; UsageCount is lost in the conversion.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				// This property follows the same pattern as RequestConverters, but runs in the
				// other direction: from response to request.
				Ixnedex.Host.MessageFramework.IMessageConverter[] converters = new Ixnedex.Host.MessageFramework.IMessageConverter[1];
				// The converter is labeled "To Set Destination Request" and also targets 406. The
				// delegate wraps ToSetRequest.
				converters[0] = new Ixnedex.Host.MessageFramework.MessageConverter<GetDestinationResponse, SetDestinationRequest>("To Set Destination Request", 406, new Ixnedex.Host.MessageFramework.MessagePartConverter<GetDestinationResponse, SetDestinationRequest>(ToSetRequest));
				return converters;
			}
		}
		
		/// <summary>
		/// Forwards to the request's own ToSetResponse method. A null source throws
		/// NullReferenceException when the instance call is made.
		/// </summary>
		private static SetDestinationResponse ToSetResponse(GetDestinationRequest source)
		{
			return source.ToSetResponse();
		}
		
		/// <summary>
		/// Forwards to the response's own ToSetRequest method. As above, a null source fails on the
		/// instance call.
		/// </summary>
		private static SetDestinationRequest ToSetRequest(GetDestinationResponse source)
		{
			return source.ToSetRequest();
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// The order here starts with UsageCount, while GetResponseFields lists the fields in wire
		/// order; callers that need wire order should use GetResponseFields.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			// Builds five new descriptor instances on every call. Callers that compare descriptors
			// by reference across calls will not find them equal.
			Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[5];
			fields[0] = new GetDestinationDescriptor.UsageCountResponseFieldDescriptor();
			fields[1] = new GetDestinationDescriptor.DestIdIDFieldDescriptor();
			fields[2] = new GetDestinationDescriptor.DomainIdRequestFieldDescriptor();
			fields[3] = new GetDestinationDescriptor.LinksCountRequestFieldDescriptor();
			fields[4] = new GetDestinationDescriptor.LinksRequestFieldDescriptor();
			return fields;
		}
		
		/// <summary>
		/// The get request is keyed on DestId alone, so the request fields and the ID fields are
		/// the same single descriptor.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			// The single-element array means messages are matched on DestId alone.
			Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
			fields[0] = new GetDestinationDescriptor.DestIdIDFieldDescriptor();
			return fields;
		}
		
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			// Returns the same single DestId field as GetIDFields, because the request carries
			// nothing else.
			Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
			fields[0] = new GetDestinationDescriptor.DestIdIDFieldDescriptor();
			return fields;
		}
		
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			// LinksCount is placed directly before Links, and UsageCount comes last. Reordering
			// these entries changes the order in which callers see the response fields.
			Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[5];
			fields[0] = new GetDestinationDescriptor.DestIdIDFieldDescriptor();
			fields[1] = new GetDestinationDescriptor.DomainIdRequestFieldDescriptor();
			fields[2] = new GetDestinationDescriptor.LinksCountRequestFieldDescriptor();
			fields[3] = new GetDestinationDescriptor.LinksRequestFieldDescriptor();
			fields[4] = new GetDestinationDescriptor.UsageCountResponseFieldDescriptor();
			return fields;
		}
		#endregion
	}
}
