/*
 * Describes message 0xAC, the set-static-IP exchange, to the message framework in the same shape
 * as the delete descriptor. It gives the request and response types, names, the Layer3 category, a
 * converter in each direction toward 0xAD, and field accessors. Conversion runs through private
 * static wrappers that call ToDeleteRequest and ToDeleteResponse on the set message classes. The
 * nested field descriptors are separate copies of the delete descriptor's ones and accept the same
 * parent types. Editing one copy without the other makes the two messages disagree on which
 * objects a field can be read from.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using FrameworkBrowsable = System.ComponentModel.BrowsableAttribute;
using FrameworkCategory = System.ComponentModel.CategoryAttribute;
using FrameworkDescription = System.ComponentModel.DescriptionAttribute;
using FrameworkDisplayName = System.ComponentModel.DisplayNameAttribute;
using FrameworkUiHint = System.ComponentModel.EditorAttribute;
using IConvert = System.IConvertible;
using IFormat = System.IFormattable;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetL3StaticIPDescriptor
		: MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetL3StaticIPRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetL3StaticIPResponse); }
		}

		/// <summary>
		/// 0xAC is also the ID the delete descriptor's converters give as their output, so a change
		/// here has to be made there as well.
		/// </summary>
		public override ushort MessageID
		{
			get { return 0xAC; }
		}

		public override string ShortName
		{
			get { return "SetL3StaticIP"; }
		}

		public override string LongName
		{
			get { return "L3 Set Static IP"; }
		}

		public override string Description
		{
			get { return "Add/delete OLT L3 static IP addresses"; }
		}

		public override ICategory Category
		{
			get { return Categories.Layer3; }
		}

		/// <summary>
		/// Each read allocates a fresh single-entry array. The entry names 0xAD as the produced
		/// message and binds the private ToDeleteRequest wrapper through the explicit delegate
		/// cast.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				IMessageConverter[] arr;
				arr = new IMessageConverter[1];

				arr[0] = new MessageConverter<SetL3StaticIPRequest, DeleteL3StaticIPRequest>
					(
					"To L3 Delete Static IP Request",
					0xAD,
					(MessagePartConverter<SetL3StaticIPRequest, DeleteL3StaticIPRequest>) ToDeleteRequest
					);

				return arr;
			}
		}

		/// <summary>
		/// Response-side counterpart. The converted response is built by
		/// SetL3StaticIPResponse.ToDeleteResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				IMessageConverter[] arr;
				arr = new IMessageConverter[1];

				arr[0] = new MessageConverter<SetL3StaticIPResponse, DeleteL3StaticIPResponse>
					(
					"To L3 Delete Static IP Response",
					0xAD,
					(MessagePartConverter<SetL3StaticIPResponse, DeleteL3StaticIPResponse>) ToDeleteResponse
					);

				return arr;
			}
		}

		/// <summary>
		/// A static wrapper, so the method group matches the MessagePartConverter delegate. A null
		/// source ends in NullReferenceException on the call.
		/// </summary>
		private static DeleteL3StaticIPRequest ToDeleteRequest(SetL3StaticIPRequest source)
		{
			return source.ToDeleteRequest();
		}

		private static DeleteL3StaticIPResponse ToDeleteResponse(SetL3StaticIPResponse source)
		{
			return source.ToDeleteResponse();
		}

		/// <summary>
		/// Returns the same three fields, in the same order, as GetRequestFields, because the
		/// response adds nothing beyond Target.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] arr;
			arr = new IFieldDescriptor[]
					{
						new TargetIDFieldDescriptor(),
						new IpRequestFieldDescriptor(),
						new VidRequestFieldDescriptor()
					};

			return arr;
		}

		/// <summary>
		/// Target alone is the ID field. It is the one field shared by the request and response of
		/// both the set and delete messages.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] arr;
			arr = new IFieldDescriptor[]
					{
						new TargetIDFieldDescriptor()
					};

			return arr;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] arr;
			arr = new IFieldDescriptor[]
					{
						new TargetIDFieldDescriptor(),
						new IpRequestFieldDescriptor(),
						new VidRequestFieldDescriptor()
					};

			return arr;
		}

		/// <summary>
		/// Response messages carry Target only, so Ip and Vid are not offered for them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] arr;
			arr = new IFieldDescriptor[]
					{
						new TargetIDFieldDescriptor()
					};

			return arr;
		}

		/// <summary>
		/// Accepts set and delete objects alike, request or response, because all four expose
		/// Target. A set message and the delete message converted from it can be read with the same
		/// descriptor.
		/// </summary>
		private class TargetIDFieldDescriptor
			: FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get { return "Target"; }
			}

			public override string LongName
			{
				get { return "Target"; }
			}

			public override string Description
			{
				get { return "Target OLT logical link"; }
			}

			/// <summary>
			/// Checks run in the order set request, set response, delete request, delete response,
			/// and the first match returns that object's Target. A null parent throws
			/// ArgumentNullException and any other type throws ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((SetL3StaticIPRequest) parent).Target;
				}

				if ((parent != null) && typeof(SetL3StaticIPResponse)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((SetL3StaticIPResponse) parent).Target;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteL3StaticIPRequest) parent).Target;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPResponse)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteL3StaticIPResponse) parent).Target;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes go through each class's Target property, so the property's own checks apply.
			/// On the delete classes a null value throws ArgumentNullException before anything
			/// changes.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((SetL3StaticIPRequest) parent).Target = value;
					return;
				}

				if ((parent != null) && typeof(SetL3StaticIPResponse)
					.IsAssignableFrom(parent.GetType()))
				{
					((SetL3StaticIPResponse) parent).Target = value;
					return;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((DeleteL3StaticIPRequest) parent).Target = value;
					return;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPResponse)
					.IsAssignableFrom(parent.GetType()))
				{
					((DeleteL3StaticIPResponse) parent).Target = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Limited to the two request classes, since the responses have no Ip. Passing a response
		/// gives ArgumentException.
		/// </summary>
		private class IpRequestFieldDescriptor
			: FieldDescriptor<IpAddress>
		{
			public override string ShortName
			{
				get { return "Ip"; }
			}

			public override string LongName
			{
				get { return "IP"; }
			}

			public override string Description
			{
				get { return "Static IP address"; }
			}

			/// <summary>
			/// Returns the IpAddress held by the message. On a delete request this is the stored
			/// instance, not a copy.
			/// </summary>
			public override IpAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((SetL3StaticIPRequest) parent).Ip;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteL3StaticIPRequest) parent).Ip;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// On a delete request, a null value makes the Ip setter throw ArgumentNullException
			/// and leaves the old address in place.
			/// </summary>
			public override void SetValue(object parent, IpAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((SetL3StaticIPRequest) parent).Ip = value;
					return;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((DeleteL3StaticIPRequest) parent).Ip = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Vid is a UInt16, so its values run from 0 to 65535. As with Ip, only request objects are
		/// accepted.
		/// </summary>
		private class VidRequestFieldDescriptor
			: FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "Vid"; }
			}

			public override string LongName
			{
				get { return "Vid"; }
			}

			public override string Description
			{
				get { return "Network VLAN ID"; }
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((SetL3StaticIPRequest) parent).Vid;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteL3StaticIPRequest) parent).Vid;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The delete request stores any UInt16 with no range check, and its Pack writes the
			/// value as two bytes.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && typeof(SetL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((SetL3StaticIPRequest) parent).Vid = value;
					return;
				}

				if ((parent != null) && typeof(DeleteL3StaticIPRequest)
					.IsAssignableFrom(parent.GetType()))
				{
					((DeleteL3StaticIPRequest) parent).Vid = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
