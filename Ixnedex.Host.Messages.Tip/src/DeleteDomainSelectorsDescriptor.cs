/*
 * Describes message 499 to the message framework: its request and response types, display names
 * and category, converters to and from the get and set domain selector messages, and field
 * descriptors that read and write message fields. The converter and field properties are
 * iterators, so each enumeration builds new converter and descriptor instances. Every field
 * descriptor picks the message class by runtime `is` tests. A null parent throws
 * ArgumentNullException, and an unlisted type throws ArgumentException. The selector list
 * descriptor points at the count descriptor through GetListInfo, which links the list to its
 * element count.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class DeleteDomainSelectorsDescriptor : MessageDescriptor
	{
		#region Message Information

		/// <summary>
		/// Together with ResponseType, this pairs the delete request with its response class for
		/// this descriptor.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(DeleteDomainSelectorsRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(DeleteDomainSelectorsResponse); }
		}

		public override ushort MessageID
		{
			// The same 499 is the identifier this descriptor registers under; the converters below
			// name the get and set messages by their own numbers.
			get { return 499; }
		}

		public override string ShortName
		{
			get { return "DeleteDomainSelectors"; }
		}

		public override string LongName
		{
			get { return "Delete Domain Selectors"; }
		}

		public override string Description
		{
			get { return "Manage domain selector values independently"; }
		}

		public override ICategory Category
		{
			get { return Categories.Domain; }
		}

		#endregion

		#region Message Conversions

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				// The delegate is not run here; it runs each time the framework converts a delete
				// request. ToGetResponse on the request object does the actual copying.
				yield return new MessageConverter<DeleteDomainSelectorsRequest, GetDomainSelectorsResponse>("To Get Domain Selectors Response", 497, delegate(DeleteDomainSelectorsRequest source)
				{
					return source.ToGetResponse();
				});

				// The second yield is reached only if the caller keeps enumerating past the first
				// converter.
				yield return new MessageConverter<DeleteDomainSelectorsRequest, SetDomainSelectorsRequest>("To Set Domain Selectors Request", 498, delegate(DeleteDomainSelectorsRequest source)
				{
					return source.ToSetRequest();
				});
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The response side goes the other way from the request side: a delete response
				// becomes a get request or a set response.
				yield return new MessageConverter<DeleteDomainSelectorsResponse, GetDomainSelectorsRequest>("To Get Domain Selectors Request", 497, delegate(DeleteDomainSelectorsResponse source)
				{
					return source.ToGetRequest();
				});

				yield return new MessageConverter<DeleteDomainSelectorsResponse, SetDomainSelectorsResponse>("To Set Domain Selectors Response", 498, delegate(DeleteDomainSelectorsResponse source)
				{
					return source.ToSetResponse();
				});
			}
		}

		#endregion

		#region Field Information

		/// <summary>
		/// All three descriptors are yielded in the same order as GetRequestFields, so the full
		/// field set and the request field set match.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new DomainIDIDFieldDescriptor();
			yield return new SelectorValuesCountResponseFieldDescriptor();
			yield return new SelectorValuesResponseFieldDescriptor();

		}

		/// <summary>
		/// The domain ID is the only key field, which is why it appears in both the request and
		/// response field lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new DomainIDIDFieldDescriptor();

		}

		/// <summary>
		/// The request carries the count and the list as well as the ID, so the count and list
		/// descriptors also accept DeleteDomainSelectorsRequest.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new DomainIDIDFieldDescriptor();
			yield return new SelectorValuesCountResponseFieldDescriptor();
			yield return new SelectorValuesResponseFieldDescriptor();

		}

		/// <summary>
		/// The response lists only the ID. The count and list descriptors do not accept
		/// DeleteDomainSelectorsResponse and would throw for it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new DomainIDIDFieldDescriptor();

		}

		// ID field
		private class DomainIDIDFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "DomainID"; }
			}

			public override string LongName
			{
				get { return "Domain I D"; }
			}

			public override string Description
			{
				get { return "Domain ID (user-defined)"; }
			}

			/// <summary>
			/// Six message classes are tested in order, and the first match returns its DomainID.
			/// For example, a SetDomainSelectorsResponse fails the first three tests and matches
			/// the fourth.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				// `is` yields false for null, so without this check a null parent would fall
				// through to ArgumentException instead of ArgumentNullException.
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetDomainSelectorsRequest)
				{
					return ((GetDomainSelectorsRequest)parent).DomainID;
				}
				else if (parent is GetDomainSelectorsResponse)
				{
					return ((GetDomainSelectorsResponse)parent).DomainID;
				}
				else if (parent is SetDomainSelectorsRequest)
				{
					return ((SetDomainSelectorsRequest)parent).DomainID;
				}
				else if (parent is SetDomainSelectorsResponse)
				{
					return ((SetDomainSelectorsResponse)parent).DomainID;
				}
				else if (parent is DeleteDomainSelectorsRequest)
				{
					return ((DeleteDomainSelectorsRequest)parent).DomainID;
				}
				else if (parent is DeleteDomainSelectorsResponse)
				{
					return ((DeleteDomainSelectorsResponse)parent).DomainID;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// This uses the same six-way dispatch as GetValue, so both methods accept and reject
			/// the same parent types.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetDomainSelectorsRequest)
				{
					((GetDomainSelectorsRequest)parent).DomainID = value;
				}
				else if (parent is GetDomainSelectorsResponse)
				{
					((GetDomainSelectorsResponse)parent).DomainID = value;
				}
				else if (parent is SetDomainSelectorsRequest)
				{
					((SetDomainSelectorsRequest)parent).DomainID = value;
				}
				else if (parent is SetDomainSelectorsResponse)
				{
					((SetDomainSelectorsResponse)parent).DomainID = value;
				}
				else if (parent is DeleteDomainSelectorsRequest)
				{
					((DeleteDomainSelectorsRequest)parent).DomainID = value;
				}
				else if (parent is DeleteDomainSelectorsResponse)
				{
					((DeleteDomainSelectorsResponse)parent).DomainID = value;
				}
				else
				{
					// Any other type lands here, such as a GetIpv4DhcpParametersResponse.
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		// Response fields
		private class SelectorValuesCountResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "SelectorValuesCount"; }
			}

			public override string LongName
			{
				get { return "Selector Values Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Selector Values"; }
			}

			/// <summary>
			/// Marks the count as not settable through this descriptor, and the class overrides
			/// only GetValue.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			/// <summary>
			/// Only three message classes carry a count: the get response, the set request and the
			/// delete request. Any other parent, including DeleteDomainSelectorsResponse, reaches
			/// the ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetDomainSelectorsResponse)
				{
					return ((GetDomainSelectorsResponse)parent).SelectorValuesCount;
				}
				else if (parent is SetDomainSelectorsRequest)
				{
					return ((SetDomainSelectorsRequest)parent).SelectorValuesCount;
				}
				else if (parent is DeleteDomainSelectorsRequest)
				{
					return ((DeleteDomainSelectorsRequest)parent).SelectorValuesCount;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		private class SelectorValuesResponseFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>>
		{
			public override string ShortName
			{
				get { return "SelectorValues"; }
			}

			public override string LongName
			{
				get { return "Selector Values"; }
			}

			public override string Description
			{
				get { return "Selector values"; }
			}

			/// <summary>
			/// The list info links the count field for its element count, and the other arguments are
			/// left null.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				// Each call builds a new count descriptor rather than sharing one. That descriptor
				// accepts the same three parent types as this list descriptor.
				return new ListFieldInfo<DomainSelectorValue>(null, null, new SelectorValuesCountResponseFieldDescriptor(), null);
			}

			public override BoundedList<DomainSelectorValue> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetDomainSelectorsResponse)
				{
					return ((GetDomainSelectorsResponse)parent).SelectorValues;
				}
				else if (parent is SetDomainSelectorsRequest)
				{
					return ((SetDomainSelectorsRequest)parent).SelectorValues;
				}
				else if (parent is DeleteDomainSelectorsRequest)
				{
					return ((DeleteDomainSelectorsRequest)parent).SelectorValues;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Only the list is assigned here. This descriptor sets no count, and the count
			/// descriptor has no setter of its own.
			/// </summary>
			public override void SetValue(object parent, BoundedList<DomainSelectorValue> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetDomainSelectorsResponse)
				{
					((GetDomainSelectorsResponse)parent).SelectorValues = value;
				}
				else if (parent is SetDomainSelectorsRequest)
				{
					((SetDomainSelectorsRequest)parent).SelectorValues = value;
				}
				else if (parent is DeleteDomainSelectorsRequest)
				{
					((DeleteDomainSelectorsRequest)parent).SelectorValues = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		#endregion
	}
}
