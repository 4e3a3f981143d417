using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request with message id 0x022E; on the wire it is an 8-byte port, a 6-byte MAC and a 2-byte
	/// time, 16 bytes in all.
	/// </summary>
	public class ShutdownOnuLaserRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ShutdownOnuLaserRequest> {
		//OLT EPON port on which to send the command
		private PortLabel oltEponPort;
		//MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
		private MacAddress onuMac;
		//The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.
		private ushort shutdownTime;

		//Default constructor
		public ShutdownOnuLaserRequest() {
			this.oltEponPort = new PortLabel();
			this.onuMac = new MacAddress();
			this.shutdownTime = 0;
		}
		//Convenience constructor that initializes all fields with provided values
		public ShutdownOnuLaserRequest(PortLabel oltEponPort, MacAddress onuMac, UInt16 shutdownTime) : this() {
			this.OltEponPort = oltEponPort;
			this.OnuMac = onuMac;
			this.ShutdownTime = shutdownTime;
		}


		//OLT EPON port on which to send the command
		public PortLabel OltEponPort {
			get { return this.oltEponPort; }
			set {
				// The equality check comes before the null check, so setting null when the field
				// is already null returns without throwing; in practice the field starts non-null.
				if (value == this.OltEponPort) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				this.oltEponPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}
		}

		//MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
		public MacAddress OnuMac {
			get { return this.onuMac; }
			set {
				if (value == this.OnuMac) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				this.onuMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		//The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.
		public UInt16 ShutdownTime {
			get { return this.shutdownTime; }
			set {
				if (value == this.ShutdownTime) { return; }
				this.shutdownTime = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ShutdownTime"));
			}
		}

		UInt16 IMessagePart.MessageID {
			get { return 0x022E; }
		}


		/// <summary>
		/// A fresh response object is given to Send to be filled in; constructing SendResult checks
		/// that the ID fields match.
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse()));
		}

		/// <summary>Sends the message on the given OLT and returns the response.  Will throw exceptions upon an error response.</summary>
		public SendResult Send(OltCommunication olt) {
			SendResult result = this.TrySend(olt);
			// A failed result is turned into an exception here, while the TrySend overloads hand
			// back the result as it is.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>Sends the message on the given OLT and returns the response.  Will not throw exceptions.</summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse(), timeout));
		}

		/// <summary>Sends the message on the given OLT and returns the response.  Will return a timeout result if the response is not received with the
		/// defined timeout length. Will throw exceptions upon an error response.</summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>Sends the message on the given OLT and returns the response.  Will not throw exceptions.</summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse(), timeoutMs));
		}

		/// <summary>Sends the message on the given OLT and returns the response.  Will return a timeout result if the response is not received with the defined
		/// timeout length. Will throw exceptions upon an error response.</summary>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>The class returned by the Send method with the Request field attributes.</summary>
		public class SendResult : SendMessageResponse {
			/// <summary>The passed-in request field is copied in this SendMessageResponse request field. This property does the type casting.</summary>
			public ShutdownOnuLaserRequest Request {
				get { return (ShutdownOnuLaserRequest)base.Request; }
			}

			/// <summary>The passed-in response field is copied in this SendMessageResponse response field. This property does the type casting and returns the response defined for this message.</summary>
			public ShutdownOnuLaserResponse Response {
				get { return (ShutdownOnuLaserResponse)base.Response; }
			}

			//Package protection to prevent the user from overriding the results.  SendResults can only be returned from the Send methods.
			internal SendResult(SendMessageResponse result) : base(result) {
				//verify the ID fields match up
				if (this.IsSuccess) {
					// Only the port is an ID field, so a response that is returned for another
					// port is rejected even when the send succeeded.
					if (!this.Request.OltEponPort.Equals(this.Response.OltEponPort)) {
						throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", this.Request.OltEponPort, this.Response.OltEponPort));
					}
				}
			}
		}

		#region IEquatable members
		/// <summary>Tests for equality of each property and base</summary>
		public bool Equals(ShutdownOnuLaserRequest other) {
			if (other == null) { return false; }
			if (!this.OltEponPort.Equals(other.OltEponPort)) { return false; }
			if (!this.OnuMac.Equals(other.OnuMac)) { return false; }
			if (!this.ShutdownTime.Equals(other.ShutdownTime)) { return false; }
			return true;
		}
		#endregion

		/// <summary>Packs in binary form</summary>
		public override void Pack(BinaryWriter writer) {
			// The field order here must match Unpack and the sizes in GetByteLength.
			this.OltEponPort.Pack(writer);
			this.OnuMac.Pack(writer);
			writer.Write(this.ShutdownTime);
		}

		/// <summary>Unpacks from binary form</summary>
		public override void Unpack(BinaryReader reader) {
			try { this.OltEponPort.Unpack(reader); } catch (Exception) { throw new MessageUnpackException(@"OltEponPort"); }
			try { this.OnuMac.Unpack(reader); } catch (Exception) { throw new MessageUnpackException(@"OnuMac"); }
			try { this.ShutdownTime = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException(@"ShutdownTime"); }
		}

		public virtual int GetByteLength() {
			int length = 0;
			// These sizes are fixed: 8 + 6 + 2 = 16 bytes.
			length += 8; //OltEponPort
			length += 6; //OnuMac
			length += 2; //uint16

			return length;
		}

		/// <summary>
		/// Port and MAC are cloned so that the copy does not share mutable objects with this
		/// request.
		/// </summary>
		public ShutdownOnuLaserRequest Clone() {
			ShutdownOnuLaserRequest clone = new ShutdownOnuLaserRequest();
			clone.OltEponPort = this.OltEponPort.Clone();
			clone.OnuMac = this.OnuMac.Clone();
			clone.ShutdownTime = this.ShutdownTime;
			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

	}
}
