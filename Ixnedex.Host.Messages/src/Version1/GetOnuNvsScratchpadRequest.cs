using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	#pragma warning disable 1591 // XML Code Comments: Ignore missing documentation warning
	/// <summary>
	/// NvsScratchpad GetOnuNvsScratchpad Request Message
	/// </summary>
	public class GetOnuNvsScratchpadRequest : GetOnuNvsScratchpadRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuNvsScratchpadRequest>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuNvsScratchpadRequest"/> class.
		/// </summary>
		public GetOnuNvsScratchpadRequest()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuNvsScratchpadRequest"/> class.
		/// </summary>
		/// <param name="onu">The ONU to read the scratchpad from.</param>
		public GetOnuNvsScratchpadRequest(MacAddress onu)
			: this()
		{
			// This overload only sets the target ONU; everything else relies on the base class.
			Onu = onu;
		}

		#pragma warning restore 1591 // Enable missing comment warnings

		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		/// <summary>
		/// The request and response share message ID 303; the ID alone does not tell the direction.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 303; } }
		#pragma warning restore 1591 // Enable missing comment warnings
		#pragma warning restore 1591 // Enable missing comment warnings


		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is created for each send, to be filled from the reply.
			// SendResult then checks that the ONU IDs agree.
			return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse()));
		}

		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response, and throws if the result is an error.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		public SendResult Send(OltCommunication olt)
		{
			// The Send overloads differ from TrySend only in rethrowing error results as
			// exceptions.
			SendResult output = TrySend(olt);
			output.ThrowErrorExceptions();
			return output;
		}

		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		/// <param name="timeout">The amount of time to wait for the OLT to respond.</param>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeout));
		}

		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response, and throws if the result is an error.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		/// <param name="timeout">The amount of time to wait for the OLT to respond.</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult output = TrySend(olt, timeout);
			output.ThrowErrorExceptions();
			return output;
		}

		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		/// <param name="timeoutMs">The amount of time, in milliseconds, to wait for the OLT to respond.</param>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message to the OLT, waiting for a suitable response, and throws if the result is an error.
		/// </summary>
		/// <param name="olt">The OLT to send the message to.</param>
		/// <param name="timeoutMs">The amount of time, in milliseconds, to wait for the OLT to respond.</param>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult output = TrySend(olt, timeoutMs);
			output.ThrowErrorExceptions();
			return output;
		}


		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The other object to check for equality.</param>
		public bool Equals(GetOnuNvsScratchpadRequest other)
		{
			if (other == null)
			{
				return false;
			}
			// This class adds no fields, so equality rests entirely on the base comparison.
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the instance's data into the specified binary writer object.
		/// </summary>
		/// <param name="writer">The writer object to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the instance's data from the specified binary reader object.
		/// </summary>
		/// <param name="reader">The reader object to unpack the data from.</param>
		/// <exception cref="MessageUnpackException">An error occurred while unpacking the data.</exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the length required to store all the data in the parent structure.
		/// </summary>
		/// <returns>The required length, in bytes.</returns>
		public override int GetByteLength()
		{
			// This class adds no bytes of its own; the length is exactly that of the base.
			int byteLength = base.GetByteLength() + 0;
	 
			return byteLength;
		}
	
		/// <summary>
		/// Generates a copy of this classes parent message with all fields populated from this class.
		/// </summary>
		/// <returns>The generated message object.</returns>
		public GetOnuNvsScratchpadRequest Clone()
		{
			GetOnuNvsScratchpadRequest output = new GetOnuNvsScratchpadRequest();
			// The ONU MAC is cloned so that changing the copy's MAC does not change the original.
			output.Onu = Onu.Clone();
			return output;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#pragma warning restore 1591 // Restore missing documentation warnings; these are self-documenting.
		#pragma warning restore 1591 // Restore Missing documentation warnings; these are self-documenting.



		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.


		#pragma warning restore 1591 // Enable missing comment warnings
		#pragma warning restore 1591 // Enable missing comment warnings

		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

		#pragma warning restore 1591 // Enable missing comment warnings;
		#pragma warning restore 1591 // Enable missing comment warnings

		/// <summary>
		/// Generates a corresponding SetOnuNvsScratchpadResponse object from this request.
		/// </summary>
		public SetOnuNvsScratchpadResponse ToSetResponse()
		{
			SetOnuNvsScratchpadResponse output = new SetOnuNvsScratchpadResponse();
			// Only the ONU is carried across, because the Set response built here has no data to
			// take from a Get request.
			output.Onu = Onu.Clone();
			return output;
		}

		/// <summary>
		/// Send result from sending the request.  Contains information on the type of result received.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// A successful reply for a different ONU throws instead of returning, so the
				// caller never receives data for the wrong unit. The check is skipped for failed
				// results, where there may be no usable response.
				if(IsSuccess && (Request.Onu.Equals(Response.Onu) == false))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}

			/// <summary>
			/// Gets the request that was sent.
			/// </summary>
			public new GetOnuNvsScratchpadRequest Request
			{
				get { return (GetOnuNvsScratchpadRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response received to the request.
			/// </summary>
			public new GetOnuNvsScratchpadResponse Response
			{
				get { return (GetOnuNvsScratchpadResponse)base.Response; }
			}
		}
	}
}
