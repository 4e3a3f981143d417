/*
 * Describes message 572 to the message framework: its request and response types, names, category,
 * the converters that pair it with message 571, and the fields of its request. A set request can
 * become a get response, and a set response can become a get request, through conversion methods
 * on the message classes. The nested field descriptors read or write one property on either a
 * GetOltSwitchingOptionsResponse or a SetOltSwitchingOptionsRequest. Because
 * SetOltSwitchingOptionsResponse has no fields, only request fields are listed.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetOltSwitchingOptionsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(SetOltSwitchingOptionsRequest); } }
		public override Type ResponseType { get { return typeof(SetOltSwitchingOptionsResponse); } }
		/// <summary>
		/// The converters below target ID 571, the one GetOltSwitchingOptionsDescriptor declares
		/// for the get counterpart.
		/// </summary>
		public override UInt16 MessageID { get { return 572; } }
		public override string ShortName { get { return "SetOltSwitchingOptions"; } }
		public override string LongName { get { return "Set OLT Switching Options"; } }
		public override string Description { get { return "Manage OLT switching options"; } }
		public override ICategory Category { get { return Categories.NetworkParams; } }

		/// <summary>
		/// A fresh array on every read holds one converter, labeled with ID 571, that maps a set
		/// request to the get response carrying the same three values.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltSwitchingOptionsRequest, GetOltSwitchingOptionsResponse>("To Get OLT Switching Options Response", 571,
						ToGetResponse)
				};
			}
		}

		/// <summary>
		/// Maps a set response to a get request, both of which have empty payloads in the code
		/// shown here.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltSwitchingOptionsResponse, GetOltSwitchingOptionsRequest>("To Get OLT Switching Options Request", 571,
						ToGetRequest)
				};
			}
		}

		/// <summary>
		/// Forwards to SetOltSwitchingOptionsRequest.ToGetResponse, which copies AclOptions,
		/// AllowOnuTraffic and AclRulePrecedence.
		/// </summary>
		private static GetOltSwitchingOptionsResponse ToGetResponse(SetOltSwitchingOptionsRequest source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Forwards to SetOltSwitchingOptionsResponse.ToGetRequest, which only constructs a new get
		/// request.
		/// </summary>
		private static GetOltSwitchingOptionsRequest ToGetRequest(SetOltSwitchingOptionsResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Keep this list in step with GetRequestFields; both hold the same three descriptors in
		/// the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new AclOptionsResponseFieldDescriptor(),
				new AllowOnuTrafficResponseFieldDescriptor(),
				new AclRulePrecedenceResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request carries the settings, so the descriptors whose names end in "Response" are
		/// listed here as the request's fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new AclOptionsResponseFieldDescriptor(),
				new AllowOnuTrafficResponseFieldDescriptor(),
				new AclRulePrecedenceResponseFieldDescriptor(),
			};
		}

		#region Support classes

		/// <summary>
		/// Reads and writes AclOptions on a get response or a set request.
		/// </summary>
		private class AclOptionsResponseFieldDescriptor : FieldDescriptor<OltAclOptions>
		{
			public override string ShortName { get { return "AclOptions"; } }
			public override string LongName { get { return "Acl Options"; } }
			public override string Description { get { return "ACL option flags"; } }

			/// <summary>
			/// Null gives ArgumentNullException and any other type gives ArgumentException. The get
			/// response is tested before the set request, and the first match returns.
			/// </summary>
			public override OltAclOptions GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltSwitchingOptionsResponse)parent).AclOptions;

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltSwitchingOptionsRequest)parent).AclOptions;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Assigns on the first matching type and returns at once, using the same order and
			/// exceptions as GetValue.
			/// </summary>
			public override void SetValue(object parent, OltAclOptions value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltSwitchingOptionsResponse)parent).AclOptions = value;
					return;
				}

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltSwitchingOptionsRequest)parent).AclOptions = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Reads and writes the AllowOnuTraffic flag on the two supported message types.
		/// </summary>
		private class AllowOnuTrafficResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "AllowOnuTraffic"; } }
			public override string LongName { get { return "Allow ONU Traffic"; } }
			public override string Description { get { return "Allow traffic to/from DA/SA = Link MAC"; } }

			/// <summary>
			/// Returns the flag as stored; only null or an unsupported parent type ends in an
			/// exception.
			/// </summary>
			public override Boolean GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltSwitchingOptionsResponse)parent).AllowOnuTraffic;

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltSwitchingOptionsRequest)parent).AllowOnuTraffic;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the flag on a get response or a set request; other types throw
			/// ArgumentException.
			/// </summary>
			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltSwitchingOptionsResponse)parent).AllowOnuTraffic = value;
					return;
				}

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltSwitchingOptionsRequest)parent).AllowOnuTraffic = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Handles AclRulePrecedence as a single byte, 0 to 255, with no range checks.
		/// </summary>
		private class AclRulePrecedenceResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "AclRulePrecedence"; } }
			public override string LongName { get { return "Acl Rule Precedence"; } }
			public override string Description { get { return "ACL rule precedence"; } }

			/// <summary>
			/// Dispatches on the parent type like the other descriptors and returns the stored
			/// byte.
			/// </summary>
			public override Byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltSwitchingOptionsResponse)parent).AclRulePrecedence;

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltSwitchingOptionsRequest)parent).AclRulePrecedence;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the byte unchanged to whichever supported type the parent is.
			/// </summary>
			public override void SetValue(object parent, Byte value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltSwitchingOptionsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltSwitchingOptionsResponse)parent).AclRulePrecedence = value;
					return;
				}

				if (parent != null && typeof(SetOltSwitchingOptionsRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltSwitchingOptionsRequest)parent).AclRulePrecedence = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
