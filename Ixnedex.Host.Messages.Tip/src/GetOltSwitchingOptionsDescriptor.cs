/*
 * Describes message 571 to the message framework: its request and response types, display names,
 * category, the converters that pair it with message 572, and the editable fields of its response.
 * The converter properties turn a get request into a set response and a get response into a set
 * request by calling conversion methods on the message classes. Each nested field descriptor reads
 * or writes one property on either a GetOltSwitchingOptionsResponse or a
 * SetOltSwitchingOptionsRequest, so one descriptor serves both the get reply and the matching set
 * request. Every property read or method call builds new converter and descriptor arrays.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOltSwitchingOptionsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetOltSwitchingOptionsRequest); } }
		public override Type ResponseType { get { return typeof(GetOltSwitchingOptionsResponse); } }
		/// <summary>
		/// The ID 572 that the converters below target is the one SetOltSwitchingOptionsDescriptor
		/// declares for the set counterpart.
		/// </summary>
		public override UInt16 MessageID { get { return 571; } }
		public override string ShortName { get { return "GetOltSwitchingOptions"; } }
		public override string LongName { get { return "Get OLT Switching Options"; } }
		public override string Description { get { return "Manage OLT switching options"; } }
		public override ICategory Category { get { return Categories.NetworkParams; } }

		/// <summary>
		/// Returns a fresh one-element array on each read; the converter is labeled with target ID
		/// 572 and turns a get request into a set response through ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltSwitchingOptionsRequest, SetOltSwitchingOptionsResponse>("To Set OLT Switching Options Response", 572,
						ToSetResponse)
				};
			}
		}

		/// <summary>
		/// Mirrors RequestConverters in the other direction: a get response becomes a set request,
		/// again labeled with ID 572.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltSwitchingOptionsResponse, SetOltSwitchingOptionsRequest>("To Set OLT Switching Options Request", 572,
						ToSetRequest)
				};
			}
		}

		/// <summary>
		/// Passed as a delegate to the converter; it only forwards to the request's own conversion
		/// method.
		/// </summary>
		private static SetOltSwitchingOptionsResponse ToSetResponse(GetOltSwitchingOptionsRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOltSwitchingOptionsRequest ToSetRequest(GetOltSwitchingOptionsResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists the same three descriptors as GetResponseFields, in the same order, so a field
		/// added to one list should be added to the other.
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

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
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
		/// Exposes AclOptions as an OltAclOptions value on either of the two message types that
		/// carry it.
		/// </summary>
		private class AclOptionsResponseFieldDescriptor : FieldDescriptor<OltAclOptions>
		{
			public override string ShortName { get { return "AclOptions"; } }
			public override string LongName { get { return "Acl Options"; } }
			public override string Description { get { return "ACL option flags"; } }

			/// <summary>
			/// A null parent throws ArgumentNullException. Otherwise the get response is tried
			/// first, then the set request, and the first match returns its property. Any other
			/// object, such as a SetOltSwitchingOptionsResponse, which has no fields, throws
			/// ArgumentException.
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
			/// Uses the same type tests in the same order as GetValue and returns right after the
			/// first assignment, so only one cast is performed.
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
		/// Exposes AllowOnuTraffic as a Boolean on the get response or the set request.
		/// </summary>
		private class AllowOnuTrafficResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "AllowOnuTraffic"; } }
			public override string LongName { get { return "Allow ONU Traffic"; } }
			public override string Description { get { return "Allow traffic to/from DA/SA = Link MAC"; } }

			/// <summary>
			/// Null throws ArgumentNullException, and an unrelated type throws ArgumentException; a
			/// matching type yields its AllowOnuTraffic flag unchanged.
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
			/// Writes the flag to whichever of the two supported types the parent is, with the same
			/// exceptions as GetValue.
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
		/// Exposes AclRulePrecedence as a Byte, so values run from 0 to 255 with no further range
		/// check here.
		/// </summary>
		private class AclRulePrecedenceResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "AclRulePrecedence"; } }
			public override string LongName { get { return "Acl Rule Precedence"; } }
			public override string Description { get { return "ACL rule precedence"; } }

			/// <summary>
			/// Type dispatch is the same as in the other descriptors: get response first, then set
			/// request, else ArgumentException.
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
			/// Stores the byte as given; no clamping or validation takes place before the
			/// assignment.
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
