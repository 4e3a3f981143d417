/*
 * Describes message 0x0F to the message framework and mirrors GetFlowControlParametersDescriptor.
 * Here the request carries the port and the three UInt16 values, and the response carries only the
 * port. The converters map a set request to a get response and a set response to a get request, so
 * either side can become the matching 0x0E message for the same port. The private field descriptor
 * classes choose the message property by testing the runtime type of the object passed in. They
 * accept the same message classes as the ones in GetFlowControlParametersDescriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetFlowControlParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetFlowControlParametersRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetFlowControlParametersResponse); }
		}

		public override UInt16 MessageID
		{
			// 0x0F is also the value that SetFlowControlParametersRequest and
			// SetFlowControlParametersResponse return from IMessagePart.MessageID, and the target
			// ID in the get descriptor's converters, so all three must agree.
			get { return 0x0F; }
		}

		public override String ShortName
		{
			get { return "SetFlowControlParameters"; }
		}

		public override String LongName
		{
			get { return "Set Flow Control Parameters"; }
		}

		public override String Description
		{
			get { return "Manage OLT flow control parameters"; }
		}

		public override ICategory Category
		{
			get { return Tip.Categories.PortManagement; }
		}

		#region Message Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A set request already holds everything a get response holds, so the conversion
				// carries Port, QueueSize, HighWm and LowLm; 0x0E is the target's MessageID.
				return new IMessageConverter[] {
					new MessageConverter<SetFlowControlParametersRequest, GetFlowControlParametersResponse>("To Get Flow Control Parameters Response", 0x0E, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A set response holds only the port, which is all a get request needs, so it
				// yields a get for the port just written.
				return new IMessageConverter[] {
					new MessageConverter<SetFlowControlParametersResponse, GetFlowControlParametersRequest>("To Get Flow Control Parameters Request", 0x0E, ToGetRequest),
				};
			}
		}

		#endregion

		/// <summary>
		/// Delegates to SetFlowControlParametersRequest.ToGetResponse, which builds a new response
		/// from a cloned Port and the three values.
		/// </summary>
		private static GetFlowControlParametersResponse ToGetResponse(SetFlowControlParametersRequest source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Delegates to SetFlowControlParametersResponse.ToGetRequest, which builds a new request
		/// holding only a clone of Port.
		/// </summary>
		private static GetFlowControlParametersRequest ToGetRequest(SetFlowControlParametersResponse source)
		{
			return source.ToGetRequest();
		}

		#region Field Descriptors

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new DescriptorQueueSize(),
				new DescriptorHighWm(),
				new DescriptorLowLm(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Port says which port the message is about; SendResult throws
			// IDFieldMismatchException when the port in the reply differs from the one sent.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The set request carries all four fields, Port first, in the same order that Pack
			// writes them.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new DescriptorQueueSize(),
				new DescriptorHighWm(),
				new DescriptorLowLm(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The reply to a set holds only the port.
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}


		/// <summary>
		/// Accepts all four message classes, because Port exists on each of them;
		/// GetFlowControlParametersDescriptor holds a class with the same dispatch.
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

			/// <summary>
			/// Example: a SetFlowControlParametersResponse passes the null test, fails the first
			/// three is tests and returns its Port from the fourth.
			/// </summary>
			public override PortLabel GetValue(Object parent)
			{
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
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes through each class's Port setter; for the two set classes in this code, that
			/// setter throws ArgumentNullException on a null value.
			/// </summary>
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
		/// QueueSize is read or written only on GetFlowControlParametersResponse and
		/// SetFlowControlParametersRequest; passing the set response, which has no QueueSize,
		/// throws ArgumentException.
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
			/// Null throws ArgumentNullException; any object other than the two accepted types
			/// falls through to ArgumentException.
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
			/// The UInt16 is written unchanged, so the full range 0 to 65535 reaches the message,
			/// and Pack writes it as two bytes.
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
		/// Dispatches like DescriptorQueueSize, for HighWm.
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
		/// Dispatches like DescriptorQueueSize, for LowLm.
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
