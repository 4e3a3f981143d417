/*
 * Registers message 131 with the framework, the write counterpart of message 130, with the same
 * names, description and category pattern. Its converters point back at 130. A Set request becomes
 * a Get response by copying its four values, and a Set response becomes an empty Get request. The
 * field descriptors duplicate those of the Get descriptor and act on a Get response or a Set
 * request. Here they are offered as request fields, because the Set request is the message that
 * carries the four values while its response has none.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetOltAdditionalVlanEthertypeDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetOltAdditionalVlanEthertypeRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetOltAdditionalVlanEthertypeResponse); }
		}

		public override UInt16 MessageID
		{
			get { return 131; }
		}

		public override String ShortName
		{
			get { return "SetOltAdditionalVlanEthertype"; }
		}

		public override String LongName
		{
			get { return "Set OLT Additional VLAN Ethertype"; }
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
		/// Pairs the Set request with message 130's response. The returned Get response holds the
		/// same four values the request would write.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltAdditionalVlanEthertypeRequest, GetOltAdditionalVlanEthertypeResponse>((UInt16) 130, ToGetResponse)
				};
			}
		}

		/// <summary>
		/// The Set response has no fields, so converting it can only yield a Get request, under ID
		/// 130.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltAdditionalVlanEthertypeResponse, GetOltAdditionalVlanEthertypeRequest>((UInt16) 130, ToGetRequest)
				};
			}
		}

		/// <summary>
		/// Forwards to SetOltAdditionalVlanEthertypeRequest.ToGetResponse, which copies
		/// CvlanEtherType, both flags and SvlanEtherType into a new Get response.
		/// </summary>
		private static GetOltAdditionalVlanEthertypeResponse ToGetResponse(SetOltAdditionalVlanEthertypeRequest source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Forwards to SetOltAdditionalVlanEthertypeResponse.ToGetRequest, which returns a newly
		/// constructed Get request with nothing copied from the source.
		/// </summary>
		private static GetOltAdditionalVlanEthertypeRequest ToGetRequest(SetOltAdditionalVlanEthertypeResponse source)
		{
			return source.ToGetRequest();
		}
		/// <summary>
		/// Lists the four fields in packing order, with new descriptor instances built on each
		/// call.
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
		/// The request carries the payload, so its field list matches GetAllFields. There is no
		/// GetResponseFields override here, matching a response that packs zero bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new CvlanEtherTypeResponseFieldDescriptor(),
				new UseCvlanUpResponseFieldDescriptor(),
				new UseCvlanDownResponseFieldDescriptor(),
				new SvlanEtherTypeResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Accessor for the 16-bit CVLAN ethertype on a Get response or a Set request. Any other
		/// parent type is rejected.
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
			/// Checks the Get response type before the Set request. A null parent throws
			/// ArgumentNullException and an unmatched type throws ArgumentException.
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
		/// Accessor for the upstream flag, with the same dispatch and exceptions as the CVLAN
		/// accessor.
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
			/// Writes the flag directly on the parent. An unsupported type throws before any
			/// assignment.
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
		/// Accessor for the downstream flag, with identical type checks.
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
		/// Accessor for the 16-bit SVLAN ethertype. Values pass through without range checks.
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
			/// Each matching branch returns immediately, so the closing throw fires only when
			/// neither type fits.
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
