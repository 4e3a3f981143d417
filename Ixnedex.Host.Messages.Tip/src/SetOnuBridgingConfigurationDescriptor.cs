/*
 * Describes message 314, which writes an ONU's bridging settings, and links it to the matching Get
 * message. The request carries the ONU MAC address plus four settings: a 16-bit aggregate learn
 * limit and three flags. The response carries only the ONU, which is the sole ID field. Each
 * nested field descriptor serves both the Set and the Get message classes by testing the runtime
 * type of its parent object. Two converters map a Set request to a Get response and a Set response
 * to a Get request.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	internal sealed class SetOnuBridgingConfigurationDescriptor : MessageDescriptor {
		internal const UInt16 MESSAGE_ID = 314;

		public override Type RequestType {
			get { return typeof(SetOnuBridgingConfigurationRequest); }
		}

		public override Type ResponseType {
			get { return typeof(SetOnuBridgingConfigurationResponse); }
		}

		public override UInt16 MessageID {
			get { return MESSAGE_ID; }
		}

		public override string ShortName {
			get { return "SetOnuBridgingConfiguration"; }
		}

		public override string LongName {
			get { return "Set ONU Bridging Configuration"; }
		}

		public override string Description {
			get { return "ONU bridging configuration"; }
		}

		public override ICategory Category {
			get { return Categories.Classification; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// Pairs a Set request with a Get response, the other class that holds the four
				// settings properties. It is tagged with the Get message's ID, and the work is
				// done by ToGetResponse below.
				return new IMessageConverter[] {
					new MessageConverter<SetOnuBridgingConfigurationRequest, GetOnuBridgingConfigurationResponse>("To Get ONU Bridging Configuration Response", GetOnuBridgingConfigurationDescriptor.MESSAGE_ID, ToGetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// The reverse pairing for replies: a Set response, which has only the ONU in its
				// field lists, becomes a Get request under the Get message's ID.
				return new IMessageConverter[] {
					new MessageConverter<SetOnuBridgingConfigurationResponse, GetOnuBridgingConfigurationRequest>("To Get ONU Bridging Configuration Request", GetOnuBridgingConfigurationDescriptor.MESSAGE_ID, ToGetRequest)
				};
			}
		}

		/// <summary>
		/// A static adapter that gives the converter a delegate of the right shape. It hands the
		/// request to the request's own ToGetResponse method.
		/// </summary>
		private static GetOnuBridgingConfigurationResponse ToGetResponse(SetOnuBridgingConfigurationRequest source) {
			return source.ToGetResponse();
		}

		/// <summary>
		/// Same adapter role for the response side. It delegates to the response's ToGetRequest
		/// method.
		/// </summary>
		private static GetOnuBridgingConfigurationRequest ToGetRequest(SetOnuBridgingConfigurationResponse source) {
			return source.ToGetRequest();
		}

		/// <summary>
		/// The all-fields and request-fields lists hold the same five descriptors in the same
		/// order. The ID and response lists hold only the ONU.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor(),
				new AggLearnLimResponseFieldDescriptor(),
				new FloodUnknownDaResponseFieldDescriptor(),
				new AllowLocalSwitchingResponseFieldDescriptor(),
				new DownstreamBurstToleranceResponseFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor(),
				new AggLearnLimResponseFieldDescriptor(),
				new FloodUnknownDaResponseFieldDescriptor(),
				new AllowLocalSwitchingResponseFieldDescriptor(),
				new DownstreamBurstToleranceResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// The four settings descriptors are left out here. Reading any of them from a Set response
		/// would throw ArgumentException, because they accept only the Get response and the Set
		/// request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new OnuIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Unlike the settings descriptors, this one accepts all four Set and Get classes, since
		/// each of them has an Onu property.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress> {
			public override string ShortName {
				get { return "Onu"; }
			}

			public override string LongName {
				get { return "ONU"; }
			}

			public override string Description {
				get { return "ONU to manage"; }
			}

			/// <summary>
			/// Tries Get request, Get response, Set request and Set response in turn and returns
			/// Onu from the first match. Null throws ArgumentNullException, and any other type
			/// throws ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationRequest)) return ((GetOnuBridgingConfigurationRequest)parent).Onu;
				if ((parent is GetOnuBridgingConfigurationResponse)) return ((GetOnuBridgingConfigurationResponse)parent).Onu;
				if ((parent is SetOnuBridgingConfigurationRequest)) return ((SetOnuBridgingConfigurationRequest)parent).Onu;
				if ((parent is SetOnuBridgingConfigurationResponse)) return ((SetOnuBridgingConfigurationResponse)parent).Onu;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same type order as GetValue and returns right after each assignment. The
			/// trailing throw is therefore reached only for an unsupported parent.
			/// </summary>
			public override void SetValue(object parent, MacAddress value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationRequest)) {
					((GetOnuBridgingConfigurationRequest)parent).Onu = value;
					return;
				}
				if ((parent is GetOnuBridgingConfigurationResponse)) {
					((GetOnuBridgingConfigurationResponse)parent).Onu = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationRequest)) {
					((SetOnuBridgingConfigurationRequest)parent).Onu = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationResponse)) {
					((SetOnuBridgingConfigurationResponse)parent).Onu = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Accepts only the Get response and the Set request as parents. Passing a Get request or a
		/// Set response throws ArgumentException even though both belong to this message pair.
		/// </summary>
		private class AggLearnLimResponseFieldDescriptor : FieldDescriptor<UInt16> {
			public override string ShortName {
				get { return "AggLearnLim"; }
			}

			public override string LongName {
				get { return "Agg Learn Lim"; }
			}

			public override string Description {
				get { return "Aggregate ONU learn limit"; }
			}

			/// <summary>
			/// Reads the UInt16 straight from the property, so any value from 0 to 65535 comes back
			/// unchecked.
			/// </summary>
			public override UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) return ((GetOnuBridgingConfigurationResponse)parent).AggLearnLim;
				if ((parent is SetOnuBridgingConfigurationRequest)) return ((SetOnuBridgingConfigurationRequest)parent).AggLearnLim;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes through without a range check. A value of 0 is stored as given, the same as
			/// any other.
			/// </summary>
			public override void SetValue(object parent, UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) {
					((GetOnuBridgingConfigurationResponse)parent).AggLearnLim = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationRequest)) {
					((SetOnuBridgingConfigurationRequest)parent).AggLearnLim = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// A Boolean field limited to the same two parent types as the learn limit.
		/// </summary>
		private class FloodUnknownDaResponseFieldDescriptor : FieldDescriptor<Boolean> {
			public override string ShortName {
				get { return "FloodUnknownDa"; }
			}

			public override string LongName {
				get { return "Flood Unknown Da"; }
			}

			public override string Description {
				get { return "Flood unknown DA"; }
			}

			/// <summary>
			/// The Get response is tested before the Set request, and the first matching type
			/// supplies the flag.
			/// </summary>
			public override Boolean GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) return ((GetOnuBridgingConfigurationResponse)parent).FloodUnknownDa;
				if ((parent is SetOnuBridgingConfigurationRequest)) return ((SetOnuBridgingConfigurationRequest)parent).FloodUnknownDa;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) {
					((GetOnuBridgingConfigurationResponse)parent).FloodUnknownDa = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationRequest)) {
					((SetOnuBridgingConfigurationRequest)parent).FloodUnknownDa = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Same pattern as the flood flag: a Boolean that lives only on the Get response and the
		/// Set request.
		/// </summary>
		private class AllowLocalSwitchingResponseFieldDescriptor : FieldDescriptor<Boolean> {
			public override string ShortName {
				get { return "AllowLocalSwitching"; }
			}

			public override string LongName {
				get { return "Allow Local Switching"; }
			}

			public override string Description {
				get { return "Allow local switching"; }
			}

			/// <summary>
			/// Any parent that is neither of the two settings classes falls through to
			/// ArgumentException.
			/// </summary>
			public override Boolean GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) return ((GetOnuBridgingConfigurationResponse)parent).AllowLocalSwitching;
				if ((parent is SetOnuBridgingConfigurationRequest)) return ((SetOnuBridgingConfigurationRequest)parent).AllowLocalSwitching;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) {
					((GetOnuBridgingConfigurationResponse)parent).AllowLocalSwitching = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationRequest)) {
					((SetOnuBridgingConfigurationRequest)parent).AllowLocalSwitching = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// The last of the four settings fields. Its descriptor class is created anew by each list
		/// that includes it.
		/// </summary>
		private class DownstreamBurstToleranceResponseFieldDescriptor : FieldDescriptor<Boolean> {
			public override string ShortName {
				get { return "DownstreamBurstTolerance"; }
			}

			public override string LongName {
				get { return "Downstream Burst Tolerance"; }
			}

			public override string Description {
				get { return "Enable downstream burst tolerance"; }
			}

			public override Boolean GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) return ((GetOnuBridgingConfigurationResponse)parent).DownstreamBurstTolerance;
				if ((parent is SetOnuBridgingConfigurationRequest)) return ((SetOnuBridgingConfigurationRequest)parent).DownstreamBurstTolerance;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// As with the other settings fields, a Get request or Set response parent passes both
			/// checks and throws ArgumentException.
			/// </summary>
			public override void SetValue(object parent, Boolean value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is GetOnuBridgingConfigurationResponse)) {
					((GetOnuBridgingConfigurationResponse)parent).DownstreamBurstTolerance = value;
					return;
				}
				if ((parent is SetOnuBridgingConfigurationRequest)) {
					((SetOnuBridgingConfigurationRequest)parent).DownstreamBurstTolerance = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

	}
}
