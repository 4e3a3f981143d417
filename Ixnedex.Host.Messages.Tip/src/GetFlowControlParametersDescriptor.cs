/*
 * Describes message 0x0E to the message framework: its request and response types, display names,
 * category, the converters that turn it into message 0x0F, and the field descriptors that read and
 * write its values. The request carries only the port, while the response adds QueueSize, HighWm
 * and LowLm. Each private field descriptor class reads or writes one property on a message object
 * by testing its runtime type against the flow control message classes, so one descriptor serves
 * both the get and the set messages. The converters let a get response become a set request for
 * the same port.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetFlowControlParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetFlowControlParametersRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetFlowControlParametersResponse); }
		}

		public override UInt16 MessageID
		{
			// The set descriptor's converters name 0x0E as their target, so a change here must be
			// matched there.
			get { return 0x0E; }
		}

		public override String ShortName
		{
			get { return "GetFlowControlParameters"; }
		}

		public override String LongName
		{
			get { return "Get Flow Control Parameters"; }
		}

		public override String Description
		{
			get { return "Manage OLT flow control parameters"; }
		}

		public override ICategory Category
		{
			get { return Messages.Tip.Categories.PortManagement; }
		}

		#region Message Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A get request converts to a set response because both hold only the port; the
				// 0x0F argument is the MessageID that SetFlowControlParametersResponse reports.
				return new IMessageConverter[] {
					new MessageConverter<GetFlowControlParametersRequest, SetFlowControlParametersResponse>("To Set Flow Control Parameters Response", 0x0F, ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A get response converts to a set request carrying the port and the three UInt16
				// values, so values read back can be sent again as a set.
				return new IMessageConverter[] {
					new MessageConverter<GetFlowControlParametersResponse, SetFlowControlParametersRequest>("To Set Flow Control Parameters Request", 0x0F, ToSetRequest),
				};
			}
		}

		#endregion

		/// <summary>
		/// These static wrappers give MessageConverter a delegate with the exact source and target
		/// types; the work is done by the message's own conversion method.
		/// </summary>
		private static SetFlowControlParametersResponse ToSetResponse(GetFlowControlParametersRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetFlowControlParametersRequest ToSetRequest(GetFlowControlParametersResponse source)
		{
			return source.ToSetRequest();
		}

		#region Field Descriptors

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists every field of the message family in the order Port, QueueSize, HighWm, LowLm;
			// each call returns new descriptor instances.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new DescriptorQueueSize(),
				new DescriptorHighWm(),
				new DescriptorLowLm(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The port is the only ID field; SetFlowControlParametersRequest.SendResult checks
			// this same Port against the reply.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The get request names one port, so it carries no values.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries the same four fields as GetAllFields.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new DescriptorQueueSize(),
				new DescriptorHighWm(),
				new DescriptorLowLm(),
			};
		}


		/// <summary>
		/// Reads and writes Port on all four flow control message classes, since each of them holds
		/// a port.
		/// </summary>
		private sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override String ShortName
			{
				get { return "Port"; }
			}

			public override String LongName
			{
				get { return "Port"; }
			}

			public override String Description
			{
				get { return "OLT NNI port to manage"; }
			}

			public override PortLabel GetValue(Object parent)
			{
				// Null is tested first because every is test would be false for null, and the call
				// would otherwise end in the less specific ArgumentException.
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersRequest)
				{
					return ((GetFlowControlParametersRequest)parent).Port;
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					return ((GetFlowControlParametersResponse)parent).Port;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					return ((SetFlowControlParametersRequest)parent).Port;
				}
				else if (parent is SetFlowControlParametersResponse)
				{
					return ((SetFlowControlParametersResponse)parent).Port;
				}
				// Reached only when parent is none of the four message classes, for example a
				// String.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, PortLabel value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersRequest)
				{
					((GetFlowControlParametersRequest)parent).Port = value;
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					((GetFlowControlParametersResponse)parent).Port = value;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					((SetFlowControlParametersRequest)parent).Port = value;
				}
				else if (parent is SetFlowControlParametersResponse)
				{
					((SetFlowControlParametersResponse)parent).Port = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// QueueSize exists only on GetFlowControlParametersResponse and
		/// SetFlowControlParametersRequest, so only those two parents are accepted; a
		/// SetFlowControlParametersResponse holds just the port and takes the ArgumentException
		/// path.
		/// </summary>
		private sealed class DescriptorQueueSize : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "QueueSize"; }
			}

			public override String LongName
			{
				get { return "Queue Size"; }
			}

			public override String Description
			{
				get { return "Queue size"; }
			}

			/// <summary>
			/// The tests run in order: null first, then the two accepted types; any other object
			/// throws ArgumentException.
			/// </summary>
			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					return ((GetFlowControlParametersResponse)parent).QueueSize;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					return ((SetFlowControlParametersRequest)parent).QueueSize;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the value as given, any UInt16 from 0 to 65535, on whichever of the two
			/// accepted message types parent is.
			/// </summary>
			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					((GetFlowControlParametersResponse)parent).QueueSize = value;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					((SetFlowControlParametersRequest)parent).QueueSize = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Uses the same dispatch as DescriptorQueueSize, for the HighWm property.
		/// </summary>
		private sealed class DescriptorHighWm : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "HighWm"; }
			}

			public override String LongName
			{
				get { return "High Wm"; }
			}

			public override String Description
			{
				get { return "High-water mark"; }
			}

			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					return ((GetFlowControlParametersResponse)parent).HighWm;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					return ((SetFlowControlParametersRequest)parent).HighWm;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					((GetFlowControlParametersResponse)parent).HighWm = value;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					((SetFlowControlParametersRequest)parent).HighWm = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Uses the same dispatch as DescriptorQueueSize, for the LowLm property.
		/// </summary>
		private sealed class DescriptorLowLm : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "LowLm"; }
			}

			public override String LongName
			{
				get { return "Low Lm"; }
			}

			public override String Description
			{
				get { return "Low-water mark"; }
			}

			public override UInt16 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					return ((GetFlowControlParametersResponse)parent).LowLm;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					return ((SetFlowControlParametersRequest)parent).LowLm;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(Object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent is GetFlowControlParametersResponse)
				{
					((GetFlowControlParametersResponse)parent).LowLm = value;
				}
				else if (parent is SetFlowControlParametersRequest)
				{
					((SetFlowControlParametersRequest)parent).LowLm = value;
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
