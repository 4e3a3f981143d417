using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework.FieldDescriptorTypes;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request

	/// <summary>
	/// SetTelbezoGroupNumberMaxRequest message
	/// </summary>
	public sealed class SetTelbezoGroupNumberMaxRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoGroupNumberMaxRequest>
	{
		private TelbezoOnuPortLabel targetPort;
		private byte maxGroups;

		/// <summary>
		/// Public constructor that will construct a new message with default values.
		/// </summary>
		public SetTelbezoGroupNumberMaxRequest()
		{
			// The port label is created here so TargetPort is never null. Pack, Unpack, Equals and
			// GetByteLength all call into it without a null check.
			targetPort = new TelbezoOnuPortLabel();
			maxGroups = 0;
		}

		/// <summary>
		/// Public constructor that will construct a new message with supplied values.
		/// </summary>
		/// <param name="targetPort">Target ONU port</param>
		/// <param name="maxGroups">Max number of groups that can join this port simultaniously</param>
		public SetTelbezoGroupNumberMaxRequest(TelbezoOnuPortLabel targetPort, byte maxGroups) : this()
		{
			// Assigning through the properties rather than the fields keeps the null check on the
			// supplied port.
			TargetPort = targetPort;
			MaxGroups = maxGroups;
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{ 
				// Null is refused so the non-null rule set in the constructor holds for the life
				// of the object.
				if (value == null) throw new ArgumentNullException();
				targetPort = value; 
			}
		}

		/// <summary>
		/// Max number of groups that can join this port simultaniously
		/// </summary>
		public byte MaxGroups
		{
			get { return maxGroups; }
			set { maxGroups = value; }
		}

		#region IMessagePart Members

		/// <summary>
		/// ID of this message.  Auto-generated for conveniance.
		/// </summary>
		ushort IMessagePart.MessageID 
		{ 
			// Set request and Set response both report 283, the same ID the SetTelbezoGroupNumberMax
			// descriptor returns; a request and its reply are tied together by sharing this
			// number.
			get { return 283; } 
		}

		#endregion

		#region Send helper methods

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh empty response is passed in for the framework to unpack the reply into; its
			// TargetPort starts as a default label and is overwritten by Unpack.
			return new SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse()));
		}

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <param name="timeout">Timeout to wait for a response.  A TimeoutException will be thrown if a response is not received within this duration.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse(), timeout));
		}

		/// <summary>
		/// Send this request to the specified OLT.  
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send this request.</param>
		/// <param name="timeoutMs">Timeout (in whole ms) to wait for a response.  A TimeoutException will be thrown if a response is not received within this duration.</param>
		/// <returns>SendResult object with information about th success of sending this request.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse(), timeoutMs));
		}

		/// <summary>
		/// SendResult class that is used by <see cref="Send(OltCommunication)"/>, <see cref="Send(OltCommunication,TimeSpan)"/>,
		/// and <see cref="Send(OltCommunication,Int32)"/> so that you can get the <see cref="SetTelbezoGroupNumberMaxResponse"/>
		/// Response property returned instead of the base class' IMessageResponse.  Otherwise it behaves exactly as the
		/// base class SendMessageResponse.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The reply is accepted only if it names the same port as the request. A reply for
				// a different port throws instead of being handed back, and a failed send skips
				// the check because it may carry no usable response.
				if (IsSuccess && !Request.TargetPort.Equals(this.Response.TargetPort))
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! TargetPort value was {0}, is now {1}",
						Request.TargetPort, Response.TargetPort));
			}

			/// <summary>
			/// Convenience property to get the original request buffer.
			/// This property just casts the base class' Request property to this type.
			/// </summary>
			public new SetTelbezoGroupNumberMaxRequest Request
			{
				get { return (SetTelbezoGroupNumberMaxRequest)base.Request; }
			}

			/// <summary>
			/// Convenience property to get the response buffer.
			/// This property just casts the base class' Response property to this type.
			/// </summary>
			public new SetTelbezoGroupNumberMaxResponse Response
			{
				get { return (SetTelbezoGroupNumberMaxResponse)base.Response; }
			}
		}

		#endregion

		#region IEquatable<SetTelbezoGroupNumberMaxRequest> Members

		/// <summary>
		/// Check for equality between this message and the other message.  True if equal, false otherwise.
		/// </summary>
		/// <param name="other">Other message to compare against.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public bool Equals(SetTelbezoGroupNumberMaxRequest other)
		{
			if (other == null) return false;

			// Equality covers both the port and the group limit, so two requests for the same port
			// with different limits are not equal.
			return TargetPort.Equals(other.TargetPort) && 
				MaxGroups.Equals(other.MaxGroups);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Handles the packing of this message to binary.
		/// </summary>
		/// <param name="writer">BinaryWriter to write the bytes to.</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
			writer.Write(MaxGroups);
		}

		/// <summary>
		/// Handles the unpacking of binary to this message.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Fields are read back in the same order Pack writes them, port label first and then
			// one byte, so a reply packed by the other side lines up field for field; reordering
			// one method without the other shifts every later byte.
			TargetPort.Unpack(reader);
			MaxGroups = reader.ReadByte();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the lenth of the message, in bytes, once it is packed to binary.
		/// </summary>
		/// <returns>The length that the packed message would be, in bytes.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += TargetPort.GetByteLength();
			// One byte for MaxGroups, matching the single writer.Write(byte) in Pack. If the type
			// of MaxGroups ever widens, this count must change with it or the framework will size
			// the buffer wrongly.
			length += 1;
			return length;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a clone of this message that is identical to this message in every regard.
		/// </summary>
		/// <returns>A copy of this message.</returns>
		public SetTelbezoGroupNumberMaxRequest Clone()
		{
			SetTelbezoGroupNumberMaxRequest clone = new SetTelbezoGroupNumberMaxRequest();
			// The port label is cloned rather than shared, so changing the clone's port does not
			// change this message.
			clone.TargetPort = TargetPort.Clone();
			clone.MaxGroups = MaxGroups;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// This message can elicit multiple types of responses.  This method returns an instance of 
		/// the GetTelbezoGroupNumberMaxResponse message and initializes its fields from this request.
		/// </summary>
		/// <returns>A new instance of the message with initialized fields.</returns>
		public GetTelbezoGroupNumberMaxResponse ToGetResponse()
		{
			GetTelbezoGroupNumberMaxResponse response = new GetTelbezoGroupNumberMaxResponse();
			// The Set request carries both the port and the limit, so a Get response built from it
			// is complete, with the limit just set as the value it would report.
			response.TargetPort = TargetPort.Clone();
			response.MaxGroups = MaxGroups;
			return response;
		}
	}

	#endregion

	#region Response

	/// <summary>
	/// SetTelbezoGroupNumberMaxResponse message
	/// </summary>
	public sealed class SetTelbezoGroupNumberMaxResponse : PackableBase, IMessageResponse, IEquatable<SetTelbezoGroupNumberMaxResponse>
	{
		/// <summary>
		/// The Set response carries only the port; the device does not echo the limit back.
		/// </summary>
		private TelbezoOnuPortLabel targetPort;

		/// <summary>
		/// Public constructor that will construct a new message with default values.
		/// </summary>
		public SetTelbezoGroupNumberMaxResponse()
		{
			targetPort = new TelbezoOnuPortLabel();
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{ 
				if (value == null) throw new ArgumentNullException();
				targetPort = value; 
			}
		}

		#region IMessagePart Members

		/// <summary>
		/// ID of this message.  Auto-generated for conveniance.
		/// </summary>
		ushort IMessagePart.MessageID 
		{ 
			get { return 283; } 
		}

		#endregion

		#region IEquatable<SetTelbezoGroupNumberMaxResponse> Members

		/// <summary>
		/// Check for equality between this message and the other message.  True if equal, false otherwise.
		/// </summary>
		/// <param name="other">Other message to compare against.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public bool Equals(SetTelbezoGroupNumberMaxResponse other)
		{
			if (other == null) return false;

			// Only the port is compared, as it is the only field this response has.
			return TargetPort.Equals(other.TargetPort);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Handles the packing of this message to binary.
		/// </summary>
		/// <param name="writer">BinaryWriter to write the bytes to.</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// Handles the unpacking of binary to this message.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from.</param>
		public override void Unpack(BinaryReader reader)
		{
			TargetPort.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the lenth of the message, in bytes, once it is packed to binary.
		/// </summary>
		/// <returns>The length that the packed message would be, in bytes.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += TargetPort.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a clone of this message that is identical to this message in every regard.
		/// </summary>
		/// <returns>A copy of this message.</returns>
		public SetTelbezoGroupNumberMaxResponse Clone()
		{
			SetTelbezoGroupNumberMaxResponse clone = new SetTelbezoGroupNumberMaxResponse();
			clone.TargetPort = TargetPort.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// This method returns an instance of the GetTelbezoGroupNumberMaxRequest message
		/// and initializes the identification fields.
		/// </summary>
		/// <returns>A new instance of the message with initializes identification fields.</returns>
		public GetTelbezoGroupNumberMaxRequest ToGetRequest()
		{
			// Only the port, the identification field, can be filled in; a Get request has no
			// other fields.
			GetTelbezoGroupNumberMaxRequest response = new GetTelbezoGroupNumberMaxRequest();
			response.TargetPort = TargetPort.Clone();
			return response;
		}
	}

	#endregion

	#region Descriptor

	/// <summary>
	/// GetTelbezoGroupNumberMax message descriptor
	/// </summary>
	internal sealed class GetTelbezoGroupNumberMaxDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Gets the request type.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(GetTelbezoGroupNumberMaxRequest); }
		}

		/// <summary>
		/// Gets the response type.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(GetTelbezoGroupNumberMaxResponse); }
		}

		/// <summary>
		/// Gets the message ID of this message.
		/// </summary>
		public override ushort MessageID
		{
			// 282 is the Get message ID; the Set side uses 283, and the converters below cross
			// between the two numbers.
			get { return 282; }
		}

		/// <summary>
		/// Gets the short name of this message.
		/// </summary>
		public override string ShortName
		{
			get { return "GetTelbezoGroupNumberMax"; }
		}

		/// <summary>
		/// Gets the long name of this message.
		/// </summary>
		public override string LongName
		{
			get { return "TELBEZO Get Group Number Max"; }
		}

		/// <summary>
		/// Gets a description of this message.
		/// </summary>
		public override string Description
		{
			get { return "Manage the maximum number of groups that can join a port"; }
		}

		/// <summary>
		/// Gets the category this message is in.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}

		/// <summary>
		/// Gets the set of converters that can convert this message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				// A Get request is turned into a Set response by copying its port. The number 283
				// given with it is the ID of the message produced.
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoGroupNumberMaxRequest, SetTelbezoGroupNumberMaxResponse>(
						"To TELBEZO Set Group Number Max Response",
						283, ToSetResponse),
				};
			}
		}

		/// <summary>
		/// Gets the set of converters that can convert this message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoGroupNumberMaxResponse, SetTelbezoGroupNumberMaxRequest>(
						"To TELBEZO Set Group Number Max Request",
						283, ToSetRequest),
				};
			}
		}

		private static SetTelbezoGroupNumberMaxResponse ToSetResponse(GetTelbezoGroupNumberMaxRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoGroupNumberMaxRequest ToSetRequest(GetTelbezoGroupNumberMaxResponse source)
		{
			return source.ToSetRequest();
		}
		/// <summary>
		/// Gets the set of fields in this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Fields are listed in wire order. The limit appears only in the Get response, which
			// is why GetRequestFields leaves it out.
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of identification fields in this message, in which all of these fields must match for a
		/// response to match a certain request.  This set of fields is useful for identifying the response to a
		/// certain request.
		/// </summary>
		/// <returns>An enumeration of the identification field descriptors for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// TargetPort is the sole identification field, matching the check SendResult makes on
			// replies.
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of fields in the request of this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for the request of this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of fields in the response of this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for the response of this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// A separate copy of this descriptor exists inside each message descriptor. Both accept
		/// all four Get and Set message types, so changes must be made to both copies.
		/// </summary>
		class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
		{
			public override string ShortName { get { return "TargetPort"; } }
			public override string LongName { get { return "Target Port"; } }
			public override string Description { get { return "Target ONU port"; } }

			public override TelbezoOnuPortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxRequest)
					return ((GetTelbezoGroupNumberMaxRequest)parent).TargetPort;
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					return ((GetTelbezoGroupNumberMaxResponse)parent).TargetPort;
				
				if (parent is SetTelbezoGroupNumberMaxRequest)
					return ((SetTelbezoGroupNumberMaxRequest)parent).TargetPort;
				
				if (parent is SetTelbezoGroupNumberMaxResponse)
					return ((SetTelbezoGroupNumberMaxResponse)parent).TargetPort;
				
				// Any other message type is rejected rather than ignored, so a descriptor attached
				// to the wrong message fails at once.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuPortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxRequest)
					((GetTelbezoGroupNumberMaxRequest)parent).TargetPort = value;
				
				else if (parent is GetTelbezoGroupNumberMaxResponse)
					((GetTelbezoGroupNumberMaxResponse)parent).TargetPort = value;
				
				else if (parent is SetTelbezoGroupNumberMaxRequest)
					((SetTelbezoGroupNumberMaxRequest)parent).TargetPort = value;
				
				else if (parent is SetTelbezoGroupNumberMaxResponse)
					((SetTelbezoGroupNumberMaxResponse)parent).TargetPort = value;
				
				else throw new ArgumentException("parent was not of correct type for this field");

			}

		}

		/// <summary>
		/// Only the two message types that carry a limit are accepted: the Get response and the Set
		/// request. The other two throw.
		/// </summary>
		class MaxGroupsResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "MaxGroups"; } }
			public override string LongName { get { return "Max Groups"; } }
			public override string Description { get { return "Max number of groups that can join this port simultaniously"; } }

			public override Byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					return ((GetTelbezoGroupNumberMaxResponse)parent).MaxGroups;
				
				if (parent is SetTelbezoGroupNumberMaxRequest)
					return ((SetTelbezoGroupNumberMaxRequest)parent).MaxGroups;
				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					((GetTelbezoGroupNumberMaxResponse)parent).MaxGroups = value;
				
				else if (parent is SetTelbezoGroupNumberMaxRequest)
					((SetTelbezoGroupNumberMaxRequest)parent).MaxGroups = value;
				
				else throw new ArgumentException("parent was not of correct type for this field");

			}

		}
	}

	/// <summary>
	/// SetTelbezoGroupNumberMax message descriptor
	/// </summary>
	internal sealed class SetTelbezoGroupNumberMaxDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Gets the request type.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(SetTelbezoGroupNumberMaxRequest); }
		}

		/// <summary>
		/// Gets the response type.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(SetTelbezoGroupNumberMaxResponse); }
		}

		/// <summary>
		/// Gets the message ID of this message.
		/// </summary>
		public override ushort MessageID
		{
			get { return 283; }
		}

		/// <summary>
		/// Gets the short name of this message.
		/// </summary>
		public override string ShortName
		{
			get { return "SetTelbezoGroupNumberMax"; }
		}

		/// <summary>
		/// Gets the long name of this message.
		/// </summary>
		public override string LongName
		{
			get { return "TELBEZO Set Group Number Max"; }
		}

		/// <summary>
		/// Gets a description of this message.
		/// </summary>
		public override string Description
		{
			get { return "Manage the maximum number of groups that can join a port"; }
		}

		/// <summary>
		/// Gets the category this message is in.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}

		/// <summary>
		/// Gets the set of converters that can convert this message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezoGroupNumberMaxRequest, GetTelbezoGroupNumberMaxResponse>(
						"To TELBEZO Get Group Number Max Response",
						282, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Gets the set of converters that can convert this message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezoGroupNumberMaxResponse, GetTelbezoGroupNumberMaxRequest>(
						"To TELBEZO Get Group Number Max Request",
						282, ToGetRequest),
				};
			}
		}

		private static GetTelbezoGroupNumberMaxResponse ToGetResponse(SetTelbezoGroupNumberMaxRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetTelbezoGroupNumberMaxRequest ToGetRequest(SetTelbezoGroupNumberMaxResponse source)
		{
			return source.ToGetRequest();
		}
		/// <summary>
		/// Gets the set of fields in this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of identification fields in this message, in which all of these fields must match for a
		/// response to match a certain request.  This set of fields is useful for identifying the response to a
		/// certain request.
		/// </summary>
		/// <returns>An enumeration of the identification field descriptors for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of fields in the request of this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for the request of this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// Here the limit is a request field, since it is the value being sent to the port.
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the set of fields in the response of this message, in the chronological order that they appear.
		/// </summary>
		/// <returns>An enumeration of the field descriptors for the response of this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The Set response holds only the port, so the limit is not listed among the response
			// fields.
			return new IFieldDescriptor[]
			{
				new TargetPortIDFieldDescriptor(),
			};
		}

		class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
		{
			public override string ShortName { get { return "TargetPort"; } }
			public override string LongName { get { return "Target Port"; } }
			public override string Description { get { return "Target ONU port"; } }

			public override TelbezoOnuPortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxRequest)
					return ((GetTelbezoGroupNumberMaxRequest)parent).TargetPort;
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					return ((GetTelbezoGroupNumberMaxResponse)parent).TargetPort;
				
				if (parent is SetTelbezoGroupNumberMaxRequest)
					return ((SetTelbezoGroupNumberMaxRequest)parent).TargetPort;
				
				if (parent is SetTelbezoGroupNumberMaxResponse)
					return ((SetTelbezoGroupNumberMaxResponse)parent).TargetPort;
				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuPortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxRequest)
					((GetTelbezoGroupNumberMaxRequest)parent).TargetPort = value;
				
				else if (parent is GetTelbezoGroupNumberMaxResponse)
					((GetTelbezoGroupNumberMaxResponse)parent).TargetPort = value;
				
				else if (parent is SetTelbezoGroupNumberMaxRequest)
					((SetTelbezoGroupNumberMaxRequest)parent).TargetPort = value;
				
				else if (parent is SetTelbezoGroupNumberMaxResponse)
					((SetTelbezoGroupNumberMaxResponse)parent).TargetPort = value;
				
				else throw new ArgumentException("parent was not of correct type for this field");

			}

		}

		class MaxGroupsResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "MaxGroups"; } }
			public override string LongName { get { return "Max Groups"; } }
			public override string Description { get { return "Max number of groups that can join this port simultaniously"; } }

			public override Byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					return ((GetTelbezoGroupNumberMaxResponse)parent).MaxGroups;
				
				if (parent is SetTelbezoGroupNumberMaxRequest)
					return ((SetTelbezoGroupNumberMaxRequest)parent).MaxGroups;
				
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				
				if (parent is GetTelbezoGroupNumberMaxResponse)
					((GetTelbezoGroupNumberMaxResponse)parent).MaxGroups = value;
				
				else if (parent is SetTelbezoGroupNumberMaxRequest)
					((SetTelbezoGroupNumberMaxRequest)parent).MaxGroups = value;
				
				else throw new ArgumentException("parent was not of correct type for this field");

			}

		}
	}
	#endregion

}
