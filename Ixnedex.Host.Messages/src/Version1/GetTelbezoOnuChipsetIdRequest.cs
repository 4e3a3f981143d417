namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;
	using System.ComponentModel;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;

	using Utilities;
 
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// GetTelbezoOnuChipsetId message's request part.
	/// </summary>
	public class GetTelbezoOnuChipsetIdRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoOnuChipsetIdRequest>
	{
		/// <summary>
		/// Backing store for OnuMac Property
		/// </summary>
		MacAddress onuMac;
		
		/// <summary>
		/// Public default constructor for GetTelbezoOnuChipsetIdRequest.
		/// Initializes members to the default values.
		/// </summary>
		public GetTelbezoOnuChipsetIdRequest()
		{
			// OnuMac starts non-null, and the setter keeps it that way.
			onuMac = new MacAddress();
		}
		
		/// <summary>
		/// Public constructor for GetTelbezoOnuChipsetIdRequest with specifed field defaults.
		/// </summary>
		/// <param name="onuMac">
		/// Target ONU MAC address
		/// </param>
		public GetTelbezoOnuChipsetIdRequest(MacAddress onuMac) : this()
		{
			// This goes through the setter, so a null MAC throws ArgumentNullException.
			this.OnuMac = onuMac;
		}
		
		/// <summary>
		/// Gets or sets the OnuMac property.
		/// </summary>
		public MacAddress OnuMac
		{
			get
			{
				return this.onuMac;
			}
			set
			{
				// Reference comparison; an equal but distinct MacAddress still replaces the field
				// and raises the event.
				if (value == this.OnuMac)
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.onuMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		#region IMessagePart Interface
		/// <summary>
		/// Gets the MessageId for this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// The request and the response must both report the ID 234 to match the descriptor.
			get { return 234; }
		}
		#endregion
		
		/// <summary>
		/// Send the request to the OLT, waiting for a response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuChipsetIdResponse()));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeout">Timespan specifying the length of time to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuChipsetIdResponse(), timeout));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeout">Timespan specifying the length of time to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeoutMs">Length of time in milliseconds to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuChipsetIdResponse(), timeoutMs));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeoutMs">Length of time in milliseconds to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuChipsetId to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetTelbezoOnuChipsetIdRequest other)
		{
			if (other == null)
			{
				return false;
			}
			
			return (this.OnuMac.Equals(other.OnuMac));
		}

		/// <summary>
		/// Pack message into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The MAC is the whole request body, 6 bytes as counted in GetByteLength.
			this.OnuMac.Pack(writer);
		}

		/// <summary>
		/// Unpack message from binary data.
		/// </summary>
		/// <param name="reader">BinaryReader to read data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any failure, including a short stream, is reported as an OnuMac unpack error
				// without an inner path.
				this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}
		}
		
		/// <summary>
		/// Gets the length of this object if it were packed into binary data.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// Keep this in step with what MacAddress.Pack writes, or the length will be wrong.
			length += 6; // This.OnuMac
			return length;
		}		

		/// <summary>
		/// Create a new GetTelbezoOnuChipsetIdRequest that is a deep copy of the current instance.
		/// </summary>
		public GetTelbezoOnuChipsetIdRequest Clone()
		{
			GetTelbezoOnuChipsetIdRequest clone = new GetTelbezoOnuChipsetIdRequest();
			// The MAC is cloned so the copy's address can be changed independently.
			clone.OnuMac = this.OnuMac.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		

		/// <summary>
		/// Class representing the preferred SendResult with messages.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// SendResult constructor
			/// </summary>
			/// <param name="result">OltCommunication result object to base on.</param>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// A successful reply for a different ONU than the one asked about is rejected
				// here, so constructing the result can throw even when the send succeeded.
				if (this.IsSuccess && !(Request.OnuMac.Equals(Response.OnuMac)))
				{
					// The message shows both MACs to make a mismatched reply easy to see.
					throw new IDFieldMismatchException(
						String.Format("ID field mismatch! OnuMac value was {0}, is now {1}",
							 Request.OnuMac, Response.OnuMac));
				}
			}

			/// <summary>
			/// Gets the request message
			/// </summary>
			public new GetTelbezoOnuChipsetIdRequest Request
			{
				get { return (GetTelbezoOnuChipsetIdRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response message.
			/// </summary>
			public new GetTelbezoOnuChipsetIdResponse Response
			{
				get { return (GetTelbezoOnuChipsetIdResponse)base.Response; }
			}
		}
	}
}
