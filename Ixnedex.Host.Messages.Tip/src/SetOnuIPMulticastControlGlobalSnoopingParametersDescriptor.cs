/*
 * Describes the Set ONU IP Multicast Control Global Snooping Parameters message to the message
 * framework. It pairs the request and response types under message ID 0x1b1, gives names, a
 * description and a category, and offers converters to the matching Get message at ID 0x1b0.
 * Nested field descriptors read and write each field through untyped GetValue and SetValue calls
 * that branch on the runtime type of the parent object, so one descriptor serves both the Get and
 * Set messages. The ONU descriptor accepts all four message types, while the five parameter
 * descriptors accept only the Set request and the Get response. The four field-list methods choose
 * which descriptors apply to each side of the exchange.
 */
namespace Ixnedex.Host.Messages.Tip {
	using System;

	using Utilities;

	using Ixnedex.Host.MessageFramework;
	using System.Collections.Generic;

	using Structures = Ixnedex.Host.Messages.Tip.Structures;


	/// <summary>
	/// A descriptor for the Set ONU IP Multicast Control Global Snooping Parameters message
	/// </summary>
internal sealed class SetOnuIPMulticastControlGlobalSnoopingParametersDescriptor : MessageDescriptor {
		/// <summary>
		/// The request type of this descriptor
		/// </summary>
		public override Type RequestType {
			// Pairs with ResponseType so this descriptor names both halves of one exchange.
			get { return typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest); }
		}

		/// <summary>
		/// The response type of this descriptor
		/// </summary>
		public override Type ResponseType {
			get { return typeof(SetOnuIPMulticastControlGlobalSnoopingParametersResponse); }
		}

		/// <summary>
		/// The Message ID defined by this message
		/// </summary>
		public override ushort MessageID {
			// The converters below use 0x1b0 as the ID of the related Get message, so the two IDs
			// sit next to each other.
			get { return 0x1b1; }
		}

		/// <summary>
		/// A short name for this message
		/// </summary>
		public override string ShortName {
			get { return "SetOnuIPMulticastControlGlobalSnoopingParameters"; }
		}

		/// <summary>
		/// A longer name for this message
		/// </summary>
		public override string LongName {
			get { return "Set ONU IP Multicast Control Global Snooping Parameters"; }
		}

		/// <summary>
		/// A description for this message
		/// </summary>
		public override string Description {
			get { return "Manage extended ONU IP multicast snooping parameters"; }
		}

		/// <summary>
		/// The category this message is part of
		/// </summary>
		public override ICategory Category {
			// The Igmp category groups this message with the other multicast snooping messages
			// that use the same category object.
			get { return Categories.Igmp; }
		}

		/// <summary>
		/// The converters from Request to another message
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			// A new array and new converter objects are built on every read of this property, so
			// callers do not share converter instances.
			get {
				// A Set request maps to a Get response because both hold the full parameter set;
				// the 0x1b0 argument is the Get message ID, and the delegate passes the work to
				// the request's own ToGetResponse.
				return new IMessageConverter[] {
					new MessageConverter<SetOnuIPMulticastControlGlobalSnoopingParametersRequest, GetOnuIPMulticastControlGlobalSnoopingParametersResponse>("To Get ONU IP Multicast Control Global Snooping Parameters Response", unchecked((ushort)0x1b0), new MessagePartConverter<SetOnuIPMulticastControlGlobalSnoopingParametersRequest, GetOnuIPMulticastControlGlobalSnoopingParametersResponse>(ToGetResponse))
				};
			}
		}

		/// <summary>
		/// The converters from Response to another message
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// A Set response maps to a Get request; the ONU descriptor is the only one that
				// accepts both of these types, so the ONU is the only field they visibly share.
				return new IMessageConverter[] {
					new MessageConverter<SetOnuIPMulticastControlGlobalSnoopingParametersResponse, GetOnuIPMulticastControlGlobalSnoopingParametersRequest>("To Get ONU IP Multicast Control Global Snooping Parameters Request", unchecked((ushort)0x1b0), new MessagePartConverter<SetOnuIPMulticastControlGlobalSnoopingParametersResponse, GetOnuIPMulticastControlGlobalSnoopingParametersRequest>(ToGetRequest))
				};
			}
		}

		/// <summary>
		/// Static wrappers let the conversion be passed as a MessagePartConverter delegate, while
		/// the mapping itself stays on the message classes.
		/// </summary>
		private static GetOnuIPMulticastControlGlobalSnoopingParametersResponse ToGetResponse(SetOnuIPMulticastControlGlobalSnoopingParametersRequest source) { return source.ToGetResponse(); }

		private static GetOnuIPMulticastControlGlobalSnoopingParametersRequest ToGetRequest(SetOnuIPMulticastControlGlobalSnoopingParametersResponse source) { return source.ToGetRequest(); }

		/// <summary>
		/// Retrieve all the fields for this message
		/// </summary>
		/// <returns>An enumerable list of field descriptors for this message</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			// The full list is the same as the request list, because the Set request carries every
			// field; it adds no descriptor of its own.
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor(),
				new RobustnessCountResponseFieldDescriptor(),
				new LastMemberQueryCountResponseFieldDescriptor(),
				new FastLeaveEnabledResponseFieldDescriptor(),
				new IgmpMldModeResponseFieldDescriptor(),
				new OptionsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Only the ONU identifies the target, and its descriptor is the only one that accepts all
		/// four message types, so it is safe to use on either side.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] { 
				new OnuIDFieldDescriptor()
			};
		}

		/// <summary>
		/// ONU plus the five parameters; each parameter descriptor accepts a Set request, so
		/// reading any of these fields from a request succeeds.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor(),
				new RobustnessCountResponseFieldDescriptor(),
				new LastMemberQueryCountResponseFieldDescriptor(),
				new FastLeaveEnabledResponseFieldDescriptor(),
				new IgmpMldModeResponseFieldDescriptor(),
				new OptionsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Only the ONU is listed, because the parameter descriptors throw ArgumentException when
		/// given a Set response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] { 
				new OnuIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Exposes the MacAddress that selects the target ONU, for the Get request, the Get
		/// response, the Set request and the Set response.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress> {
			public override string ShortName { get { return "Onu"; } }
			public override string LongName { get { return "ONU"; } }
			public override string Description { get { return "Target ONU"; } }

/// <summary>
/// The null check comes first: `is` returns false for null, so without it a null parent would fall
/// through to the ArgumentException branch with a misleading message. For example, a Get request
/// parent returns its Onu directly.
/// </summary>
public override MacAddress GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu;
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu;
				} else {
					// Any other object, such as an ExecuteDiagnosticRequest, reaches this branch.
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// Uses the same type chain as GetValue; a new message type must be added to both chains, or reads
/// and writes will accept different parents.
/// </summary>
public override void SetValue(object parent, MacAddress value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu = value;
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Covers only the Get response and the Set request, the two messages that carry the
		/// parameter values.
		/// </summary>
		private class RobustnessCountResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "RobustnessCount"; } }
			public override string LongName { get { return "Robustness Count"; } }
			public override string Description { get { return "Robustness count"; } }

/// <summary>
/// A Set response or a Get request falls through to the ArgumentException branch, which is why this
/// descriptor appears in GetRequestFields but not in GetResponseFields.
/// </summary>
public override byte GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).RobustnessCount;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).RobustnessCount;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// The byte is stored as given, with no range check, so any value from 0 to 255 passes through.
/// </summary>
public override void SetValue(object parent, byte value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).RobustnessCount = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).RobustnessCount = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Uses the same two-type pattern as the robustness descriptor, applied to the last member
		/// query count byte.
		/// </summary>
		private class LastMemberQueryCountResponseFieldDescriptor : FieldDescriptor<byte> {
			public override string ShortName { get { return "LastMemberQueryCount"; } }
			public override string LongName { get { return "Last Member Query Count"; } }
			public override string Description { get { return "Last member query count"; } }

public override byte GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).LastMemberQueryCount;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).LastMemberQueryCount;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// Like the robustness setter, it stores the byte with no range check.
/// </summary>
public override void SetValue(object parent, byte value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).LastMemberQueryCount = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).LastMemberQueryCount = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// A bool field that follows the same parent rules as the other parameter descriptors.
		/// </summary>
		private class FastLeaveEnabledResponseFieldDescriptor : FieldDescriptor<bool> {
			public override string ShortName { get { return "FastLeaveEnabled"; } }
			public override string LongName { get { return "Fast Leave Enabled"; } }
			public override string Description { get { return "Fast leave enabled"; } }

public override bool GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).FastLeaveEnabled;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).FastLeaveEnabled;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// A Get request parent throws here, even though that message names the same ONU.
/// </summary>
public override void SetValue(object parent, bool value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).FastLeaveEnabled = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).FastLeaveEnabled = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Exposes the OnuIgmpMldMode value carried by the Get response and the Set request.
		/// </summary>
		private class IgmpMldModeResponseFieldDescriptor : FieldDescriptor<Structures.OnuIgmpMldMode> {
			public override string ShortName { get { return "IgmpMldMode"; } }
			public override string LongName { get { return "IGMP Mld Mode"; } }
			public override string Description { get { return "IGMP/MLD mode"; } }

public override Structures.OnuIgmpMldMode GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).IgmpMldMode;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).IgmpMldMode;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// The enum value is assigned without checking that it is a defined member, so an undefined value
/// passes through unchanged.
/// </summary>
public override void SetValue(object parent, Structures.OnuIgmpMldMode value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).IgmpMldMode = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).IgmpMldMode = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Exposes the OnuIpmcSnoopingOptions structure; this is the last of the five parameter
		/// descriptors listed after the ONU.
		/// </summary>
		private class OptionsResponseFieldDescriptor : FieldDescriptor<Structures.OnuIpmcSnoopingOptions> {
			public override string ShortName { get { return "Options"; } }
			public override string LongName { get { return "Options"; } }
			public override string Description { get { return "Multicast snooping options"; } }

public override Structures.OnuIpmcSnoopingOptions GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Options;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Options;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

/// <summary>
/// The value is assigned to the parent's Options property, and any other parent type throws.
/// </summary>
public override void SetValue(object parent, Structures.OnuIpmcSnoopingOptions value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				} else if (parent is GetOnuIPMulticastControlGlobalSnoopingParametersResponse) {
					((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Options = value;
				} else if (parent is SetOnuIPMulticastControlGlobalSnoopingParametersRequest) {
					((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Options = value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
	}
}
