/*
 * Sends a new auto-negotiation capability bitmap for one ONU port and describes that message to
 * the framework. The request carries a port label and a capability bitmap, and the response
 * carries only the port label. Each Send overload hands the request and an empty response to the
 * OLT communication object. SendResult then checks that the port label in the response matches the
 * one sent. The descriptor gives both classes the shared message ID 129, lists their fields
 * through small accessor classes, and maps each class to its counterpart in the Get Port Auto
 * Negotiation Capabilities message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This message performs the following function(s):
	/// <para>This message is used to manipulate the port auto-negotiation capabilities of an ONU port.</para>
	/// </summary>
	/// <remarks>
	/// This class is to send and receive Set Port Auto Negotiation Capabilities data on an EPON Protocol OAM link.
	/// </remarks>
	public sealed class SetPortAutoNegotiationCapabilitiesRequest : PackableBase, IMessageRequest, IEquatable<SetPortAutoNegotiationCapabilitiesRequest>
	{
		#region Fields
		/// <summary>
		/// Never null: the constructor creates a PortLabel and the property setter rejects null.
		/// Pack, Unpack, Equals, GetByteLength and Clone all use it without checking.
		/// </summary>
		private Structures.PortLabel onuPort;
		/// <summary>
		/// Goes on the wire as a 16-bit value and starts as None.
		/// </summary>
		private Structures.OnuAutoNegoCaps currentCaps;
		#endregion

		#region Constructors
		public SetPortAutoNegotiationCapabilitiesRequest()
		{
			// Unpack fills this object in place instead of creating one, so it must exist before a
			// received payload is read into a new instance.
			onuPort = new Structures.PortLabel();
			currentCaps = Structures.OnuAutoNegoCaps.None;
		}
		public SetPortAutoNegotiationCapabilitiesRequest(Structures.PortLabel onuPort, Structures.OnuAutoNegoCaps currentCaps)
		:
			this()
		{
			// Assigns through the properties so a null port throws ArgumentNullException. The
			// chained this() has already set the defaults, which these lines overwrite.
			this.OnuPort = onuPort;
			this.CurrentCaps = currentCaps;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Required port label object.
		/// </summary>
		public Structures.PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				onuPort = value;
			}
		}
		/// <summary>
		/// Capabilities bitmap.
		/// </summary>
		public Structures.OnuAutoNegoCaps CurrentCaps
			{
				get { return currentCaps; }
				set { currentCaps = value; }
			}
		#endregion

		#region IMessagePart Members
		/// <summary>
		/// Reads the descriptor's constant so the request, the response and the descriptor all
		/// report the same ID, 129.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return SetPortAutoNegotiationCapabilitiesDescriptor.SetPortAutoNegotiationCapabilitiesMessageID; }
		}
		#endregion
		#region Send Methods
		/// <summary>
		/// The empty response passed in is the object the OLT call fills from the reply. Wrapping
		/// the result gives callers typed Request and Response properties.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeoutMs));
		}

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
			/// <summary>
			/// Throws IDFieldMismatchException from inside the constructor, so any Send overload
			/// can throw instead of returning. This happens when the base result reports success
			/// but the echoed port is not equal to the one sent, compared with PortLabel.Equals.
			/// The check is skipped when the exchange did not succeed.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess && (!this.Request.OnuPort.Equals(this.Response.OnuPort)))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}",
						this.Request.OnuPort, this.Response.OnuPort));
				}
			}
            public SetPortAutoNegotiationCapabilitiesRequest Request
            {
                // The cast holds for results built by Send, because Send always passes this
                // request type.
                get { return (SetPortAutoNegotiationCapabilitiesRequest)base.Request; }
            }

            public SetPortAutoNegotiationCapabilitiesResponse Response
            {
                get { return (SetPortAutoNegotiationCapabilitiesResponse)base.Response; }
            }
        }
		#endregion

		#region IEquatable<SetPortAutoNegotiationCapabilitiesRequest> Members

		/// <summary>
		/// Two requests are equal only if both the port label and the capability bitmap match. A
		/// null argument gives false rather than an exception.
		/// </summary>
		public bool Equals(SetPortAutoNegotiationCapabilitiesRequest other)
		{
			if (other == null) { return false; }

			return
				this.OnuPort.Equals(other.OnuPort) && this.CurrentCaps.Equals(other.CurrentCaps);
		}

		#endregion

		#region IPackable Members
		/// <summary>
		/// Payload layout is the port label's bytes, then the bitmap as a UInt16, which
		/// BinaryWriter writes little-endian. Unpack and GetByteLength must keep this same order
		/// and size.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.OnuPort.Pack(writer);
			writer.Write((UInt16)this.CurrentCaps);
		}

		public override void Unpack(BinaryReader reader)
		{
			// The existing label object is filled in place, so references to OnuPort taken earlier
			// see the new values.
			this.OnuPort.Unpack(reader);
			// Casting an integer to an enum does not validate it, so bits with no named member are
			// kept as they arrive.
			this.CurrentCaps = (Structures.OnuAutoNegoCaps)reader.ReadUInt16();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gives the label's length plus 2 bytes for the bitmap. For example, a label that packs to
		/// 4 bytes gives 6.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;
			byteLength += this.OnuPort.GetByteLength();
			byteLength += sizeof(UInt16);

			return byteLength;
		}

		#endregion

		#region IClonable Members

		/// <summary>
		/// Copies the port through PortLabel.Clone instead of sharing the reference. The bitmap is
		/// an enum value, so it is copied by plain assignment.
		/// </summary>
		public SetPortAutoNegotiationCapabilitiesRequest Clone()
		{
			SetPortAutoNegotiationCapabilitiesRequest clone = new SetPortAutoNegotiationCapabilitiesRequest();
			clone.OnuPort = this.OnuPort.Clone();
			clone.CurrentCaps = this.CurrentCaps;

			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Message Conversion
		/// <summary>
		/// Builds the Get Port Auto Negotiation Capabilities response that carries the same port
		/// and bitmap this request sets.
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesResponse ToGetResponse()
		{
			GetPortAutoNegotiationCapabilitiesResponse converted = new GetPortAutoNegotiationCapabilitiesResponse();
			converted.OnuPort = this.OnuPort.Clone();
			converted.CurrentCaps = this.CurrentCaps;
			
			return converted;
		}

		#endregion
	}

	/// <summary>
	/// This message performs the following function(s):
	/// <para>This message is used to manipulate the port auto-negotiation capabilities of an ONU port.</para>
	/// </summary>
	/// <remarks>
	/// This class is to send and receive Set Port Auto Negotiation Capabilities data on an EPON Protocol OAM link.
	/// </remarks>
	public sealed class SetPortAutoNegotiationCapabilitiesResponse : PackableBase, IMessageResponse, IEquatable<SetPortAutoNegotiationCapabilitiesResponse>
	{
		#region Fields
		/// <summary>
		/// The response carries only the port label and keeps the same non-null rule as the
		/// request.
		/// </summary>
		private Structures.PortLabel onuPort;
		#endregion

		#region Constructors
		public SetPortAutoNegotiationCapabilitiesResponse()
		{
			onuPort = new Structures.PortLabel();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Required port label object.
		/// </summary>
		public Structures.PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				// Rejecting null here protects Pack, Unpack, Equals and GetByteLength, which all
				// dereference the label.
				if (value == null) { throw new ArgumentNullException(); }
				onuPort = value;
			}
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return SetPortAutoNegotiationCapabilitiesDescriptor.SetPortAutoNegotiationCapabilitiesMessageID; }
		}
		#endregion

		#region IEquatable<SetPortAutoNegotiationCapabilitiesResponse> Members

		public bool Equals(SetPortAutoNegotiationCapabilitiesResponse other)
		{
			if (other == null) { return false; }

			return
				this.OnuPort.Equals(other.OnuPort);
		}

		#endregion

		#region IPackable Members
		/// <summary>
		/// The response payload is just the port label, so its byte length is the label's own
		/// length.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.OnuPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.OnuPort.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int byteLength = 0;
			byteLength += this.OnuPort.GetByteLength();

			return byteLength;
		}

		#endregion

		#region IClonable Members

		public SetPortAutoNegotiationCapabilitiesResponse Clone()
		{
			SetPortAutoNegotiationCapabilitiesResponse clone = new SetPortAutoNegotiationCapabilitiesResponse();
			clone.OnuPort = this.OnuPort.Clone();

			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Message Conversion
		/// <summary>
		/// Builds a Get request for the same port, with the label copied through PortLabel.Clone.
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesRequest ToGetRequest()
		{
			GetPortAutoNegotiationCapabilitiesRequest converted = new GetPortAutoNegotiationCapabilitiesRequest();
			converted.OnuPort = this.OnuPort.Clone();
			
			return converted;
		}

		#endregion
	}

	/// <summary>
	/// Holds the metadata the framework uses for this message: its types, ID, names, category,
	/// converters and field accessors.
	/// </summary>
	internal sealed class SetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID is shared by the request, the response and this descriptor.
		/// </summary>
		public const UInt16 SetPortAutoNegotiationCapabilitiesMessageID = 129;

		public override Type RequestType
		{
			get { return typeof(SetPortAutoNegotiationCapabilitiesRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetPortAutoNegotiationCapabilitiesResponse); }
		}


		public override UInt16 MessageID
		{
			get { return SetPortAutoNegotiationCapabilitiesMessageID; }
		}

		public override string ShortName
		{
			get { return "SetPortAutoNegotiationCapabilities"; }
		}

		public override string LongName
		{
			get { return "Set Port Auto Negotiation Capabilities"; }
		}

		public override string Description
		{
			get { return "Manage ONU port auto-negotiation capabilities"; }
		}

		public override ICategory Category
		{
			get { return Categories.PortManagement; }
		}

		/// <summary>
		/// Offers one conversion, from the Set request to the Get response, tagged with the Get
		/// message's ID.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetPortAutoNegotiationCapabilitiesRequest, GetPortAutoNegotiationCapabilitiesResponse>(
						"To Get Port Auto Negotiation Capabilities Response",
						GetPortAutoNegotiationCapabilitiesDescriptor.GetPortAutoNegotiationCapabilitiesMessageID,
						new MessagePartConverter<SetPortAutoNegotiationCapabilitiesRequest, GetPortAutoNegotiationCapabilitiesResponse>(ToGetResponse))
				};
			}
		}

		/// <summary>
		/// Offers one conversion, from the Set response to the Get request, tagged with the Get
		/// message's ID.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetPortAutoNegotiationCapabilitiesResponse, GetPortAutoNegotiationCapabilitiesRequest>(
						"To Get Port Auto Negotiation Capabilities Request",
						GetPortAutoNegotiationCapabilitiesDescriptor.GetPortAutoNegotiationCapabilitiesMessageID,
						new MessagePartConverter<SetPortAutoNegotiationCapabilitiesResponse, GetPortAutoNegotiationCapabilitiesRequest>(ToGetRequest))
				};
			}
		}

		/// <summary>
		/// These static adapters let the converter delegates call the instance conversion methods
		/// on the message classes.
		/// </summary>
		private static GetPortAutoNegotiationCapabilitiesResponse ToGetResponse(SetPortAutoNegotiationCapabilitiesRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetPortAutoNegotiationCapabilitiesRequest ToGetRequest(SetPortAutoNegotiationCapabilitiesResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Lists all fields, which are the port and the bitmap.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
				new CurrentCapsRequestFieldDescriptor(),
			};
		}

		/// <summary>
		/// The port is the only ID field, which matches the single field that SendResult checks
		/// between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
				new CurrentCapsRequestFieldDescriptor(),
			};
		}

		/// <summary>
		/// The response exposes only the port, because the bitmap is not part of its payload.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}

		private class OnuPortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
		{
			public override string ShortName
			{
				get { return "OnuPort"; }
			}

			public override string LongName
			{
				get { return "ONU Port"; }
			}

			public override string Description
			{
				get { return "ONU port to manage"; }
			}

			/// <summary>
			/// Tests the parent against four types in a fixed order: Set request, Set response, Get
			/// request, Get response. It returns the first match's OnuPort. Any other type throws
			/// ArgumentException, and null throws ArgumentNullException.
			/// </summary>
			public override Structures.PortLabel GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort;
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort;
				}
				
				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort;
				}

				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Assigns through each class's OnuPort setter, so a null value throws
			/// ArgumentNullException even when the parent type is valid.
			/// </summary>
			public override void SetValue(object parent, Structures.PortLabel value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort = value;
					return;
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort = value;
					return;
				}
				
				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetPortAutoNegotiationCapabilitiesRequest)parent).OnuPort = value;
					return;
				}

				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPortAutoNegotiationCapabilitiesResponse)parent).OnuPort = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Reads and writes the bitmap on the two classes that carry it.
		/// </summary>
		private class CurrentCapsRequestFieldDescriptor : FieldDescriptor<Structures.OnuAutoNegoCaps>
		{
			public override string ShortName
			{
				get { return "CurrentCaps"; }
			}

			public override string LongName
			{
				get { return "Current Caps"; }
			}

			public override string Description
			{
				get { return "Bitmap of current capabilities"; }
			}

			/// <summary>
			/// Only the Set request and the Get response hold a bitmap. A Set response or Get
			/// request parent falls through to ArgumentException.
			/// </summary>
			public override Structures.OnuAutoNegoCaps GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPortAutoNegotiationCapabilitiesRequest)parent).CurrentCaps;
				}
				
				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPortAutoNegotiationCapabilitiesResponse)parent).CurrentCaps;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Accepts the same two parent types as GetValue. Any other non-null parent throws
			/// ArgumentException without changing anything.
			/// </summary>
			public override void SetValue(object parent, Structures.OnuAutoNegoCaps value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(SetPortAutoNegotiationCapabilitiesRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPortAutoNegotiationCapabilitiesRequest)parent).CurrentCaps = value;
					return;
				}
				
				if (parent != null && typeof(GetPortAutoNegotiationCapabilitiesResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPortAutoNegotiationCapabilitiesResponse)parent).CurrentCaps = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
