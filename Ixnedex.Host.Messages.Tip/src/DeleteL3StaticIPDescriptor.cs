/*
 * Describes message 0xAD, the delete-static-IP exchange, to the message framework. It names the
 * request and response classes, the message's names and its Layer3 category. It also supplies a
 * converter in each direction toward the 0xAC set message, and field accessors for each field. The
 * converter getters reach the instance ToSetRequest and ToSetResponse methods through two private
 * static wrappers. The field lists hand out fresh instances of nested descriptors. These read and
 * write a field by testing the runtime type of the object they are given, so one descriptor works
 * on both the set and the delete classes.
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
	internal sealed class DeleteL3StaticIPDescriptor
		: MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(DeleteL3StaticIPRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(DeleteL3StaticIPResponse); }
		}

		/// <summary>
		/// Must equal the value both delete message classes return from IMessagePart.MessageID, and
		/// the value the set descriptor's converters name as their output.
		/// </summary>
		public override ushort MessageID
		{
			get { return 0xAD; }
		}

		public override string ShortName
		{
			get { return "DeleteL3StaticIP"; }
		}

		public override string LongName
		{
			get { return "L3 Delete Static IP"; }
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
		/// Builds a new one-element array on every read, so changing a returned array affects no
		/// later read. The converter pairs a display name with 0xAC, the ID of the message it
		/// produces, and the wrapper that does the work.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				IMessageConverter[] arr;
				arr = new IMessageConverter[1];

				// The explicit cast turns the ToSetRequest method group into the delegate type the
				// converter takes, binding it to the private static wrapper below.
				arr[0] = new MessageConverter<DeleteL3StaticIPRequest, SetL3StaticIPRequest>
					(
					"To L3 Set Static IP Request",
					0xAC,
					(MessagePartConverter<DeleteL3StaticIPRequest, SetL3StaticIPRequest>) ToSetRequest
					);

				return arr;
			}
		}

		/// <summary>
		/// Response half of the same conversion. DeleteL3StaticIPResponse.ToSetResponse copies a
		/// clone of Target, the only field a response has.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				IMessageConverter[] arr;
				arr = new IMessageConverter[1];

				arr[0] = new MessageConverter<DeleteL3StaticIPResponse, SetL3StaticIPResponse>
					(
					"To L3 Set Static IP Response",
					0xAC,
					(MessagePartConverter<DeleteL3StaticIPResponse, SetL3StaticIPResponse>) ToSetResponse
					);

				return arr;
			}
		}

		/// <summary>
		/// Adapts the instance method to the delegate. ToSetRequest builds a new set request
		/// holding clones of Target and Ip and the same Vid, so the result shares no MacAddress or
		/// IpAddress object with the source. A null source throws NullReferenceException on the
		/// call.
		/// </summary>
		private static SetL3StaticIPRequest ToSetRequest(DeleteL3StaticIPRequest source)
		{
			return source.ToSetRequest();
		}

		private static SetL3StaticIPResponse ToSetResponse(DeleteL3StaticIPResponse source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Lists Target, Ip and Vid in the order DeleteL3StaticIPRequest.Pack writes them: 6 + 4 +
		/// 2 = 12 bytes, as GetByteLength counts.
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
		/// Target is the only ID field. The delete request's SendResult throws
		/// IDFieldMismatchException when a successful response carries a different Target than the
		/// request.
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
		/// A response holds only Target, so the Ip and Vid descriptors are left out. Handing either
		/// of them a response object would throw ArgumentException.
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
		/// Serves all four L3 static IP classes (set and delete, request and response), since each
		/// carries a Target. This lets the same ID field be read on both sides of a set/delete
		/// conversion.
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
			/// A null parent gives ArgumentNullException. Otherwise the first type the parent is
			/// assignable to decides the cast, and any other type gives ArgumentException. For the
			/// delete classes the getter returns the held MacAddress itself, so changes made
			/// through it show on the message.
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
			/// Uses the same type dispatch as GetValue. On the delete classes the Target setter
			/// throws ArgumentNullException for a null value, so the field is never replaced by
			/// null.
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
		/// Only the two request classes carry Ip, so any response object falls through to
		/// ArgumentException.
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
		/// Vid is a UInt16, so its values run from 0 to 65535. Only request objects carry it.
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
			/// The delete request's Vid setter does no range check. Any UInt16 is stored, and Pack
			/// later writes it as two bytes.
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
