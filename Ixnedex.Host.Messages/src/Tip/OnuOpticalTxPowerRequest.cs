using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#pragma warning disable 0219

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manages transmission power for an ONU
	/// </summary>
	public class OnuOpticalTxPowerRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<OnuOpticalTxPowerRequest>
	{
		/// <summary>
		/// 428 must match the response's MessageID and the value given in
		/// OnuOpticalTxPowerDescriptor, or the request and its reply will not be paired.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 428; } }	// Necessary for the container Message implementation to find this request


		private MacAddress onu;
		/// <summary>
		/// ONU
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// Comparing before the null check means null is only rejected when it differs from
				// the current value.
				if (value == Onu) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		private bool powerOff;
		/// <summary>
		/// Whether or not the transmit power is shut off
		/// </summary>
		public bool PowerOff
		{
			get { return powerOff; }
			set
			{
				if (value == PowerOff) { return; }

				powerOff = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PowerOff"));
			}
		}

		private byte duration;
		/// <summary>
		/// How long to shut the power off, in seconds -- a value of 0xFF implies permanently
		/// </summary>
		public byte Duration
		{
			get { return duration; }
			set
			{
				if (value == Duration) { return; }

				duration = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duration"));
			}
		}


		/// <summary>
		/// Constructs a new OnuOpticalTxPowerRequest
		/// </summary>
		public OnuOpticalTxPowerRequest()
		{
			onu = new MacAddress();
			powerOff = false;
			duration = 0;
		}

		/// <summary>
		/// Constructs a new OnuOpticalTxPowerRequest
		/// </summary>
		/// <param name="onu">ONU</param>
		/// <param name="powerOff">Whether or not the transmit power is shut off</param>
		/// <param name="duration">How long to shut the power off, in seconds -- a value of 0xFF implies permanently</param>
		public OnuOpticalTxPowerRequest(MacAddress onu, bool powerOff, byte duration)
			: this()
		{
			// Assigning through the properties applies the null check on onu and raises change
			// notifications; the this() call has already set defaults.
			Onu = onu;
			PowerOff = powerOff;
			Duration = duration;
		}


		#region SendResult Class
		/// <summary>
		/// Contains all response data for this request
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Constructs a new SendResult
			/// </summary>
			/// <param name="result">The raw send message response to pull data from</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The ONU is the ID field of this message; a reply for a different ONU is raised
				// as IDFieldMismatchException from the constructor instead of being returned as a
				// success.
				if (IsSuccess)
				{
					// Verify that the IDs all actually match. They would have to be programmer error...
					// Might as well do it for safety, though.
					if (!Request.Onu.Equals(Response.Onu)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu)); }
				}
			}

			/// <summary>
			/// The request object passed to TrySend
			/// </summary>
			new public OnuOpticalTxPowerRequest Request { get { return (OnuOpticalTxPowerRequest)base.Request; } }

			/// <summary>
			/// The response from the OLT
			/// </summary>
			new public OnuOpticalTxPowerResponse Response { get { return (OnuOpticalTxPowerResponse)base.Response; } }
		}
		#endregion

		#region Send Commands
		/// <summary>
		/// Attempts to send the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <returns>The result of the request</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// Just redirect to the other send command
			return new SendResult(olt.Send(this, new OnuOpticalTxPowerResponse()));
		}

		/// <summary>
		/// Sends the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <returns>The result of the request</returns>
		/// <exception cref="RequestTimeoutException">If the OLT timed out before the response came</exception>
		/// <exception cref="SendMessageErrorException">If the OLT responds with an error code</exception>
		/// <exception cref="MessageUnpackException">If there was a problem translating the response from OLT data</exception>
		/// <exception cref="MessageArgumentValidationException">If there was a problem validating the response from OLT data</exception>
		public SendResult Send(OltCommunication olt)
		{
			// Send and throw exceptions
			SendResult result = TrySend(olt);
			// The result is built before the exceptions are raised, so an ID mismatch throws from
			// TrySend first, before any error status is raised here.
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Attempts to send the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <param name="timeout">The receive timeout to use, overriding the current receive timeout</param>
		/// <returns>The result of the request</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// This timeout replaces the connection's receive timeout for this one send only.
			return new SendResult(olt.Send(this, new OnuOpticalTxPowerResponse(), timeout));
		}

		/// <summary>
		/// Sends the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <param name="timeout">The receive timeout to use, overriding the current receive timeout</param>
		/// <returns>The result of the request</returns>
		/// <exception cref="RequestTimeoutException">If the OLT timed out before the response came</exception>
		/// <exception cref="SendMessageErrorException">If the OLT responds with an error code</exception>
		/// <exception cref="MessageUnpackException">If there was a problem translating the response from OLT data</exception>
		/// <exception cref="MessageArgumentValidationException">If there was a problem validating the response from OLT data</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			// Send and throw exceptions
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Attempts to send the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <param name="timeoutMs">The receive timeout to use, in milliseconds
		/// Values less than zero imply waiting forever for a response (or protocol timeout)
		/// Values greater than or equal to zero imply waiting for the given period of time for a response</param>
		/// <returns>The result of the request</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// A negative value waits until a response arrives or the protocol times out; zero or
			// more waits that many milliseconds.
			return new SendResult(olt.Send(this, new OnuOpticalTxPowerResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the request to the OLT, and gets the status of the request
		/// </summary>
		/// <param name="olt">The OLT to send the message to</param>
		/// <param name="timeoutMs">The receive timeout to use, in milliseconds
		/// Values less than zero imply waiting forever for a response (or protocol timeout)
		/// Values greater than or equal to zero imply waiting for the given period of time for a response</param>
		/// <returns>The result of the request</returns>
		/// <exception cref="RequestTimeoutException">If the OLT timed out before the response came</exception>
		/// <exception cref="SendMessageErrorException">If the OLT responds with an error code</exception>
		/// <exception cref="MessageUnpackException">If there was a problem translating the response from OLT data</exception>
		/// <exception cref="MessageArgumentValidationException">If there was a problem validating the response from OLT data</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// Send and throw exceptions
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion


		#region Clone Stuff
		/// <summary>
		/// Clone this OnuOpticalTxPowerRequest
		/// </summary>
		/// <returns>The cloned OnuOpticalTxPowerRequest</returns>
		public OnuOpticalTxPowerRequest Clone()
		{
			OnuOpticalTxPowerRequest ret = new OnuOpticalTxPowerRequest();

			// The MAC is cloned so edits to the copy do not reach this request.
			ret.Onu = Onu.Clone();
			ret.PowerOff = PowerOff;
			ret.Duration = Duration;
			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IEquatable<OnuOpticalTxPowerRequest> Stuff
		/// <summary>
		/// Determines whether this OnuOpticalTxPowerRequest is equal to another
		/// </summary>
		/// <param name="other">The other OnuOpticalTxPowerRequest</param>
		/// <returns>Equality</returns>
		public bool Equals(OnuOpticalTxPowerRequest other)
		{
			if (other == null) { return false; }

			return Onu.Equals(other.Onu) &&
				PowerOff.Equals(other.PowerOff) &&
				Duration.Equals(other.Duration);
		}
		#endregion

		/// <summary>
		/// Packs this object into a writer. This is the design-time usage scenario of Pack
		/// </summary>
		/// <param name="writer">The writer to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Writes 8 bytes in total, which must stay equal to GetByteLength; the order must
			// match Unpack.
			Onu.Pack(writer);
			writer.Write(PowerOff);
			writer.Write(Duration);
			
		}

		/// <summary>
		/// Unpacks this object from a reader. This is the design-time usage scenario of Unpack
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			// A failure on any field becomes a MessageUnpackException naming that field, and the
			// fields read before it stay changed.
			try { Onu.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Onu"); }
			
			try { PowerOff = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("PowerOff"); }
			
			try { Duration = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Duration"); }
			
		}

		/// <summary>
		/// Gets the length of bytes that this message is packed into
		/// </summary>
		/// <returns>The length of this message, in bytes</returns>
		public virtual int GetByteLength()
		{
			// 6 (MAC) + 1 (bool) + 1 (duration) = 8 bytes; update this if Pack changes.
			int ret = 0;
			
			// Size of MacAddress
			ret += 6;

			// Size of bool
			ret++;

			// Size of Duration
			ret++;

			return ret;
		}
	}
}
