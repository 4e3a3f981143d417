/*
 * Registers message 130 with the message framework by giving its request and response types,
 * names, description and category. It also lists the converters and field accessors that generic
 * host code uses to work with the payload. Both converter lists point at message 131. A Get
 * request converts to a Set response and a Get response converts to a Set request, each through a
 * private static method that forwards to the source object. Four nested field descriptors read and
 * write the same four values on either a Get response or a Set request, so one accessor set covers
 * both objects that carry this payload.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOltAdditionalVlanEthertypeDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetOltAdditionalVlanEthertypeRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOltAdditionalVlanEthertypeResponse); }
		}

		public override UInt16 MessageID
		{
			get { return 130; }
		}

		public override String ShortName
		{
			get { return "GetOltAdditionalVlanEthertype"; }
		}

		public override String LongName
		{
			get { return "Get OLT Additional VLAN Ethertype"; }
		}

		public override String Description
		{
			get { return "Allows host to define alternate VLAN types for the OLT"; }
		}

		public override ICategory Category
		{
			get { return Categories.NetworkParams; }
		}

		/// <summary>
		/// The converter carries ID 131, the Set message's ID, and maps a Get request onto a Set
		/// response through ToSetResponse. A new array and converter are built on every read of
		/// this property.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOltAdditionalVlanEthertypeRequest, SetOltAdditionalVlanEthertypeResponse>((UInt16) 131, ToSetResponse)
				};
			}
		}

		/// <summary>
		/// This is the reverse pairing: a Get response maps onto a Set request, also under ID 131.
		/// The resulting object is the one whose Pack writes these four values.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOltAdditionalVlanEthertypeResponse, SetOltAdditionalVlanEthertypeRequest>((UInt16) 131, ToSetRequest)
				};
			}
		}

		/// <summary>
		/// Delegates the whole conversion to the request object's own ToSetResponse. No fields are
		/// copied here.
		/// </summary>
		private static SetOltAdditionalVlanEthertypeResponse ToSetResponse(GetOltAdditionalVlanEthertypeRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Delegates to the response's ToSetRequest, so what carries over from the response is
		/// decided by that method, not here.
		/// </summary>
		private static SetOltAdditionalVlanEthertypeRequest ToSetRequest(GetOltAdditionalVlanEthertypeResponse source)
		{
			return source.ToSetRequest();
		}
		/// <summary>
		/// Gives the four fields in the order the Set request packs them: CVLAN type, upstream
		/// flag, downstream flag, SVLAN type. Fresh descriptor instances are created on each call.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new CvlanEtherTypeResponseFieldDescriptor(),
				new UseCvlanUpResponseFieldDescriptor(),
				new UseCvlanDownResponseFieldDescriptor(),
				new SvlanEtherTypeResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// The Get response exposes all four values, so this list is identical to GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new CvlanEtherTypeResponseFieldDescriptor(),
				new UseCvlanUpResponseFieldDescriptor(),
				new UseCvlanDownResponseFieldDescriptor(),
				new SvlanEtherTypeResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Accessor for the 16-bit CVLAN ethertype. Values pass through unchanged, so any UInt16
		/// from 0 to 65535 is accepted without range checks.
		/// </summary>
		private class CvlanEtherTypeResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "CvlanEtherType"; }
			}

			public override String LongName
			{
				get { return "Cvlan Ether Type"; }
			}

			public override String Description
			{
				get { return "Alternate CVLAN type (in addition to 0x8100) that OLT will recognize as CVLAN"; }
			}

			/// <summary>
			/// Tries the Get response type first, then the Set request. A null parent throws
			/// ArgumentNullException. Any other object, including a Get request or a Set response,
			/// falls through to ArgumentException.
			/// </summary>
			public override UInt16 GetValue(Object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltAdditionalVlanEthertypeResponse)parent).CvlanEtherType;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltAdditionalVlanEthertypeRequest)parent).CvlanEtherType;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same type dispatch as GetValue and writes straight into the parent object.
			/// Each branch returns at once, so the final throw is reached only for an unsupported
			/// type.
			/// </summary>
			public override void SetValue(Object parent, UInt16 value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltAdditionalVlanEthertypeResponse)parent).CvlanEtherType = value;
					return;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltAdditionalVlanEthertypeRequest)parent).CvlanEtherType = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the upstream flag, with the same two accepted parent types and the same
		/// exceptions as the CVLAN accessor.
		/// </summary>
		private class UseCvlanUpResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override String ShortName
			{
				get { return "UseCvlanUp"; }
			}

			public override String LongName
			{
				get { return "Use Cvlan Up"; }
			}

			public override String Description
			{
				get { return "Use this CVLAN type to tag upstream"; }
			}

			public override Boolean GetValue(Object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltAdditionalVlanEthertypeResponse)parent).UseCvlanUp;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltAdditionalVlanEthertypeRequest)parent).UseCvlanUp;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the flag on whichever of the two accepted types the parent is. No other field
			/// is touched.
			/// </summary>
			public override void SetValue(Object parent, Boolean value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltAdditionalVlanEthertypeResponse)parent).UseCvlanUp = value;
					return;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltAdditionalVlanEthertypeRequest)parent).UseCvlanUp = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Downstream counterpart of the upstream flag, using identical dispatch order and
		/// exceptions.
		/// </summary>
		private class UseCvlanDownResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override String ShortName
			{
				get { return "UseCvlanDown"; }
			}

			public override String LongName
			{
				get { return "Use Cvlan Down"; }
			}

			public override String Description
			{
				get { return "Use this CVLAN type to tag downstream"; }
			}

			public override Boolean GetValue(Object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltAdditionalVlanEthertypeResponse)parent).UseCvlanDown;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltAdditionalVlanEthertypeRequest)parent).UseCvlanDown;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, Boolean value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltAdditionalVlanEthertypeResponse)parent).UseCvlanDown = value;
					return;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltAdditionalVlanEthertypeRequest)parent).UseCvlanDown = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Accessor for the 16-bit SVLAN ethertype, the last of the four payload values. Like the
		/// CVLAN value, it is stored without validation.
		/// </summary>
		private class SvlanEtherTypeResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "SvlanEtherType"; }
			}

			public override String LongName
			{
				get { return "Svlan Ether Type"; }
			}

			public override String Description
			{
				get { return "Alternate SVLAN type (in addition to 0x88A8) that OLT will recognize as SVLAN"; }
			}

			public override UInt16 GetValue(Object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltAdditionalVlanEthertypeResponse)parent).SvlanEtherType;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltAdditionalVlanEthertypeRequest)parent).SvlanEtherType;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// An unsupported parent type throws before any write happens, so a failed call leaves
			/// the object unchanged.
			/// </summary>
			public override void SetValue(Object parent, UInt16 value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");

				if(parent != null && typeof(GetOltAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltAdditionalVlanEthertypeResponse)parent).SvlanEtherType = value;
					return;
				}
				if(parent != null && typeof(SetOltAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltAdditionalVlanEthertypeRequest)parent).SvlanEtherType = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
