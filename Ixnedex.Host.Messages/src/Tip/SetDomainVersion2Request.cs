using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provisions user-defined domain for specific mode and sets membership table sizes.
	/// </summary>
	public class SetDomainVersion2Request : SetDomainVersion2RequestBase, IMessageRequest, ICloneable, IEquatable<SetDomainVersion2Request>
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2Request class. This also
		/// sets all fields to their minimum or default values.
		/// </summary>
		public SetDomainVersion2Request() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2Request class. This
		/// allows all fields to be set at construction time.
		/// </summary>
		/// <param name="id">
		/// A <see cref="UInt16"/>
		/// </param>
		/// <param name="flags">
		/// A <see cref="DomainFlags"/>
		/// </param>
		/// <param name="downstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="upstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastLinks">
		/// A <see cref="IEnumerable<DomainMulticastLink>"/>
		/// </param>
		public SetDomainVersion2Request(UInt16 id, DomainFlags flags, Byte downstreamTableSize, Byte upstreamTableSize, Byte multicastTableSize, IEnumerable<DomainMulticastLink> multicastLinks)
			: this()
		{
			this.Id = id;
			this.Flags = flags;
			this.DownstreamTableSize = downstreamTableSize;
			this.UpstreamTableSize = upstreamTableSize;
			this.MulticastTableSize = multicastTableSize;
			this.MulticastLinks.AddRange(multicastLinks);
		}
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2Request class. This
		/// allows all fields to be set at construction time.
		/// </summary>
		/// <param name="id">
		/// A <see cref="UInt16"/>
		/// </param>
		/// <param name="flags">
		/// A <see cref="DomainFlags"/>
		/// </param>
		/// <param name="downstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="upstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastLinks">
		/// A <see cref="DomainMulticastLink[]"/>
		/// </param>
		public SetDomainVersion2Request(UInt16 id, DomainFlags flags, Byte downstreamTableSize, Byte upstreamTableSize, Byte multicastTableSize, params DomainMulticastLink[] multicastLinks)
			: this()
		{
			this.Id = id;
			this.Flags = flags;
			this.DownstreamTableSize = downstreamTableSize;
			this.UpstreamTableSize = upstreamTableSize;
			this.MulticastTableSize = multicastTableSize;
			this.MulticastLinks.AddRange(multicastLinks);
		}

		
		/// <summary>
		/// Uses the same message ID as SetDomainVersion2Response and the descriptor. All three must
		/// change together.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 0x225; } }


		/// <summary>
		/// Attempts to send the request using the given OLT connection.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object is created for each send to be filled from the reply.
			return new SendResult(olt.Send(this, new SetDomainVersion2Response()));
		}
		
		/// <summary>
		/// Sends the request using the given OLT connection.
		/// Throws if the request couldn't be sent.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);

			// Send is TrySend plus a throw on error. The result is only returned on success.
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Attempts to send the request using the given OLT connection.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <param name="timeout">
		/// A <see cref="TimeSpan"/>: The time to use as a response timeout.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// The same as TrySend(olt), but with a caller-supplied response timeout.
			return new SendResult(olt.Send(this, new SetDomainVersion2Response(), timeout));
		}
		
		/// <summary>
		/// Sends the request using the given OLT connection.
		/// Throws if the request couldn't be sent.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <param name="timeout">
		/// A <see cref="TimeSpan"/>: The time to use as a response timeout.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);

			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Attempts to send the request using the given OLT connection.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// An <see cref="Int32"/>: The time, in milliseconds, to use as a response timeout.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			// The timeout is given in milliseconds.
			return new SendResult(olt.Send(this, new SetDomainVersion2Response(), timeoutMs));
		}
		
		/// <summary>
		/// Sends the request using the given OLT connection.
		/// Throws if the request couldn't be sent.
		/// </summary>
		/// <param name="olt">
		/// An <see cref="OltCommunication"/>: The connection to the OLT to use to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// An <see cref="Int32"/>: The time, in milliseconds, to use as a response timeout.
		/// </param>
		/// <returns>
		/// A <see cref="SetDomainVersion2Request.SendResult"/>
		/// </returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// SendResult subclass to hold on to request-specific return results and
		/// set up explicitly typed versions of the Response and Request property.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Initializes a new instance of the SendResult class based on an existing SendMessageResponse object.
			/// </summary>
			/// <param name="result">
			/// A <see cref="SendMessageResponse"/>: The SendMessageResponse to initialize from.
			/// </param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The ID check runs only on success. A reply for a different domain ID throws from
				// the constructor, so a mismatched result is never returned from TrySend.
				if(this.IsSuccess)
				{
					if(!this.Request.Id.Equals(this.Response.Id))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", this.Request.Id, this.Response.Id));
				}
			}
			
			/// <summary>
			/// These are typed views of the base Request and Response. The casts hold because
			/// TrySend always pairs this request with a SetDomainVersion2Response.
			/// </summary>
			public new SetDomainVersion2Request Request
			{
				get { return ((SetDomainVersion2Request) base.Request); }
			}
			
			public new SetDomainVersion2Response Response
			{
				get { return ((SetDomainVersion2Response) base.Response); }
			}
		}
		
		/// <summary>
		/// Tests for equality between all fields of this and the fields of the parameter object.
		/// </summary>
		/// <param name="other">
		/// An object to compare to.
		/// </param>
		/// <returns>
		/// True if the values are all the same, false otherwise
		/// </returns>
		public Boolean Equals(SetDomainVersion2Request other)
		{
			if(!(other != null))
				return false;
			
			// There are no fields beyond the base, so equality is the comparison done in the base.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the contents of the object into a byte array.
		/// </summary>
		/// <remarks>
		///	Usage:
		///	  MessagePart msg = new MessageClass();
		///	  byte[] bytes = Pack(msg);
		/// </remarks>
		/// <param name="writer">
		/// The BinaryWriter used to write the object's byte representation to.
		/// </param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Adds nothing to the wire format of the base.
			base.Pack(writer);
		}
        
		/// <summary>
		/// Unpacks the contents of a byte array into this object.
		/// </summary>
		/// <remarks>
		/// Usage:
		///   Message msg = new MessageClass();
		///   msg.Unpack(bytes);
		/// </remarks>
		/// <param name="reader">
		/// The BinaryReader streaming the input data.
		/// </param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Length of the message, in bytes.
		/// </summary>
		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Clones a message.
		/// </summary>
		/// <returns>
		/// New clone.
		/// </returns>
		public SetDomainVersion2Request Clone()
		{
			var copy = new SetDomainVersion2Request();
			copy.Id = this.Id;
			copy.Flags = this.Flags;
			copy.DownstreamTableSize = this.DownstreamTableSize;
			copy.UpstreamTableSize = this.UpstreamTableSize;
			copy.MulticastTableSize = this.MulticastTableSize;
			// The links are cloned so the copy and the original do not share one list. The clone
			// keeps the same bounds, which the setter requires.
			copy.MulticastLinks = this.MulticastLinks.Clone();
			
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Maps matching response message fields to the values of this request.
		/// </summary>
		/// <example>
		///   response.Id = request.Id;
		/// </example>
		/// <returns>
		/// A new response message with fields matching those in the current request.
		/// </returns>
		public GetDomainVersion2Response ToGetResponse()
		{
			// Builds the Get response that reflects the state this Set request provisions. It is
			// used by the descriptor's request converter.
			GetDomainVersion2Response response = new GetDomainVersion2Response();
			response.Id = this.Id;
			response.Flags = this.Flags;
			response.DownstreamTableSize = this.DownstreamTableSize;
			response.UpstreamTableSize = this.UpstreamTableSize;
			response.MulticastTableSize = this.MulticastTableSize;
			// Assigning to MulticastLinks needs a list with matching bounds, and cloning the
			// request's list gives one.
			response.MulticastLinks = this.MulticastLinks.Clone();
			return response;
		}
		

	}
}
