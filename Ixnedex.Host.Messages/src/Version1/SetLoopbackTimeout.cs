/*
 * Defines the Set Loopback Timeout message pair and how it is sent and described. The request
 * inherits from GetLoopbackTimeoutResponseBase, so it carries the same single UInt16 Timeout that
 * a get response carries and packs to two bytes. The response inherits from the field-less
 * GetLoopbackTimeoutRequestBase and packs to zero bytes. TrySend hands the request and a fresh
 * response object to OltCommunication.Send and wraps the outcome in SendResult, and Send adds
 * ThrowErrorExceptions on top. SetLoopbackTimeoutDescriptor ties both types to the command ID and
 * registers converters that turn a set request into a get response and a set response into a get
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetLoopbackTimeoutResponseBase : PackableNotifyBase, System.IEquatable<GetLoopbackTimeoutResponseBase>
	{
		private UInt16 timeout;

		/// <summary>
		/// Instance constructor
		/// </summary>
		public GetLoopbackTimeoutResponseBase()
		{
			// Starts at 0, so a request built with the parameterless constructor sends a timeout
			// of zero unless Timeout is assigned.
			timeout = 0;
		}

		/// <summary>
		/// Constructs the instance with the given fields.
		/// </summary>
		public GetLoopbackTimeoutResponseBase(UInt16 timeout) : this()
		{
			Timeout = timeout;
		}

#region Public Properties
		/// <summary>
		/// Accessor to get/set the Timeout
		/// </summary>
		/// <remarks>Automatically raises PropertyChange events.</remarks>
		public UInt16 Timeout
		{
			get
			{ 
				return timeout;
			}
			set
			{
				// Assigning the current value returns early, so PropertyChanged fires only on a
				// real change. Unpack goes through this setter too, so a received value equal to
				// the held one raises no event.
				if (value == Timeout)
				{
					return;
				}
				timeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Timeout"));
			}
		}

#endregion
#region IEquatable<GetLoopbackTimeoutResponseBase> Members

		public bool Equals(GetLoopbackTimeoutResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			return (Timeout.Equals(other.Timeout)
				);
		}

#endregion
#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the UInt16 as two little-endian bytes. This must stay in step
			// with ReadUInt16 in Unpack and with the sizeof(UInt16) counted in GetByteLength.
			writer.Write(Timeout);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Timeout = reader.ReadUInt16();
			}
			catch (Exception)
			{
				// Any read failure, such as the stream ending after one byte, surfaces as a
				// MessageUnpackException naming Timeout, and the original exception is dropped.
				throw new MessageUnpackException("Timeout");
			}
		}

#endregion
#region IHasByteLength Members
		/// <summary>
		/// Virtual so that derived messages start from this 2-byte count and add their own fields.
		/// SetLoopbackTimeoutRequest adds none.
		/// </summary>
		public virtual int GetByteLength()
		{
			Int32 byteLength = 0;
			byteLength += sizeof(UInt16); // Timeout 
			return byteLength;
		}
#endregion
	}
	public class SetLoopbackTimeoutRequest : GetLoopbackTimeoutResponseBase, IMessageRequest, System.ICloneable, System.IEquatable<SetLoopbackTimeoutRequest>
	{
		/// <summary>
		/// Instance constructor
		/// </summary>
		public SetLoopbackTimeoutRequest()
		{
		}

		/// <summary>
		/// Constructs the instance with the given fields.
		/// </summary>
		public SetLoopbackTimeoutRequest(UInt16 timeout) : this()
		{
			Timeout = timeout;
		}

#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			// The response below reports the same command ID, so both directions of the exchange
			// are matched on Commands.SetLoopbackTimeout.
			get { return (UInt16)Commands.SetLoopbackTimeout; }
		}

		public SendResult TrySend(OltCommunication olt)
		{
			// Gives Send a new, empty response object to fill in. Errors stay inside the returned
			// SendResult instead of being thrown.
			return new SendResult( olt.Send( this, new SetLoopbackTimeoutResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// If ThrowErrorExceptions finds an error, the exception propagates and the caller
			// never receives the result object.
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// This timeout bounds the send itself and has nothing to do with the Timeout property
			// carried in the message.
			return new SendResult( olt.Send( this, new SetLoopbackTimeoutResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult( olt.Send( this, new SetLoopbackTimeoutResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
#endregion
#region IEquatable<SetLoopbackTimeoutRequest> Members

		public bool Equals(SetLoopbackTimeoutRequest other)
		{
			if (other == null)
			{
				return false;
			}
			// The request adds no fields, so its equality reduces to comparing Timeout in the base
			// class.
			return (base.Equals(other)
				);
		}

#endregion
#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

#endregion
#region IHasByteLength Members
		public override int GetByteLength()
		{
			Int32 byteLength = base.GetByteLength();
			return byteLength;
		}
#endregion

#region ICloneable Members
		/// <summary>
		/// Same as should Clone(), but with a less specific return type.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Clones this object
		/// </summary>
		public SetLoopbackTimeoutRequest Clone()
		{
			SetLoopbackTimeoutRequest cloned = new SetLoopbackTimeoutRequest();
			// The copy goes through the setter, so the zero-initialised clone raises
			// PropertyChanged only when the source timeout is non-zero.
			cloned.Timeout = Timeout;
			return cloned;
		}
#endregion
		/// <summary>
		/// Special function to help simplify converting between Gets and Sets.
		/// </summary>
		public GetLoopbackTimeoutResponse ToGetResponse()
		{
			GetLoopbackTimeoutResponse response = new GetLoopbackTimeoutResponse();
			response.Timeout = Timeout;
			return response;
		}
		/// <summary>
		/// Narrows the base Request and Response to this message's types. The `new` members hide
		/// the base properties instead of overriding them.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
			}
			
			public new SetLoopbackTimeoutRequest Request
			{
				get
				{
					// This is an explicit cast, so a base Request of another type throws
					// InvalidCastException, while null passes through as null.
					return (SetLoopbackTimeoutRequest) base.Request;
				}
			}
			
			public new SetLoopbackTimeoutResponse Response
			{
				get
				{
					return (SetLoopbackTimeoutResponse) base.Response;
				}
			}
		}
	}
	public class GetLoopbackTimeoutRequestBase : PackableNotifyBase, System.IEquatable<GetLoopbackTimeoutRequestBase>
	{
		/// <summary>
		/// Instance constructor
		/// </summary>
		public GetLoopbackTimeoutRequestBase()
		{
		}

#region IEquatable<GetLoopbackTimeoutRequestBase> Members

		public bool Equals(GetLoopbackTimeoutRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			// There are no fields to compare, so any two non-null instances are equal.
			return true;
		}

#endregion
#region IBytePackable Members

		/// <summary>
		/// Writes nothing, so the response occupies zero bytes on the wire. GetByteLength below
		/// agrees with this.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

#endregion
#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			Int32 byteLength = 0;
			return byteLength;
		}
#endregion
	}
	public class SetLoopbackTimeoutResponse : GetLoopbackTimeoutRequestBase, IMessageResponse, System.ICloneable, System.IEquatable<SetLoopbackTimeoutResponse>
	{
		/// <summary>
		/// Instance constructor
		/// </summary>
		public SetLoopbackTimeoutResponse()
		{
		}

#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return (UInt16)Commands.SetLoopbackTimeout; }
		}
#endregion
#region IEquatable<SetLoopbackTimeoutResponse> Members

		public bool Equals(SetLoopbackTimeoutResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return (base.Equals(other)
				);
		}

#endregion
#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

#endregion
#region IHasByteLength Members
		public override int GetByteLength()
		{
			Int32 byteLength = base.GetByteLength();
			return byteLength;
		}
#endregion

#region ICloneable Members
		/// <summary>
		/// Same as should Clone(), but with a less specific return type.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Clones this object
		/// </summary>
		public SetLoopbackTimeoutResponse Clone()
		{
			// There is no state to copy, so a fresh instance is already an exact clone.
			SetLoopbackTimeoutResponse cloned = new SetLoopbackTimeoutResponse();
			return cloned;
		}
#endregion
		/// <summary>
		/// Special function to help simplify converting between Gets and Sets.
		/// </summary>
		public GetLoopbackTimeoutRequest ToGetRequest()
		{
			GetLoopbackTimeoutRequest request = new GetLoopbackTimeoutRequest();
			return request;
		}
	}
	/// <summary>
	/// Message descriptor.  Used by various systems to understand the format and handling.
	/// </summary>
	internal class SetLoopbackTimeoutDescriptor : MessageDescriptor
	{
		public SetLoopbackTimeoutDescriptor() :
            base(typeof(SetLoopbackTimeoutRequest), typeof(SetLoopbackTimeoutResponse), (UInt16)Commands.SetLoopbackTimeout, 
				"SetLoopbackTimeout", "Set Loopback Timeout", "This command gets and sets the loopback failsafe timeout value", 
				Categories.NetworkParams)
		{
		}
        
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// This converter relabels a set request as a get response under the
				// GetLoopbackTimeout ID. ToGetResponse copies only Timeout.
				return new IMessageConverter[] { 
                    new MessageConverter<SetLoopbackTimeoutRequest, GetLoopbackTimeoutResponse>("Get Loopback Timeout Response", (UInt16)Commands.GetLoopbackTimeout, ToGetResponse)
 				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The set response carries no data, so converting it yields an empty get request.
				return new IMessageConverter[] { 
                    new MessageConverter<SetLoopbackTimeoutResponse, GetLoopbackTimeoutRequest>("Get Loopback Timeout Request", (UInt16)Commands.GetLoopbackTimeout, ToGetRequest)
				};
			}
		}
		
		private static GetLoopbackTimeoutResponse ToGetResponse(SetLoopbackTimeoutRequest source)
		{
			return source.ToGetResponse();
		}
		
		private static GetLoopbackTimeoutRequest ToGetRequest(SetLoopbackTimeoutResponse source)
		{
			return source.ToGetRequest();
		}


		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Only the timeout field is listed because the response has no fields of its own.
			// GetRequestFields returns the same single field.
			return new IFieldDescriptor[] {
            new GetLoopbackTimeout_Response_TimeoutFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
            new GetLoopbackTimeout_Response_TimeoutFieldDescriptor()
			};
		}		
	}
}
