using System;
using System.IO;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Add Blocked Link -- 
	/// </summary>
	public class AddBlockedLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<AddBlockedLinkRequest>, ICloneable
	{
		/// <summary>
		/// Both fields start as fresh objects so they are never null; the property setters reject
		/// null afterwards.
		/// </summary>
		private PortLabel eponPort;
		private MacAddress linkReg;

		public AddBlockedLinkRequest()
            : base()
		{
			eponPort = new PortLabel();
			linkReg = new MacAddress();
		}

        /// <summary>
        /// Constructor that takes every field name as a parameter
        /// </summary>
		public AddBlockedLinkRequest(PortLabel eponPort, MacAddress linkReg)
            : this()
		{
			EponPort = eponPort;
			LinkReg = linkReg;
		}

		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				// Assigning the instance already held returns early, so no PropertyChanged event
				// fires and a null check is never reached in that case.
				if (value == this.EponPort) return;
				if (value == null) throw new ArgumentNullException();

				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
			}
		}

		public MacAddress LinkReg
		{
			get { return linkReg; }
			set
			{
				if (value == this.LinkReg) return;
				if (value == null) throw new ArgumentNullException();

				linkReg = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
			}
		}

		/// <summary>
		/// This must match the ID of 16 given to AddBlockedLinkDescriptor and
		/// AddBlockedLinkResponse.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 16;  }
		}

		/// <summary>
        /// Tries to send this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
		public SendResult TrySend(OltCommunication olt)
		{
            // A fresh response object is handed to the channel so the reply can be unpacked into
            // it.
            return new SendResult(
                olt.Send(this,
				    new AddBlockedLinkResponse()));
		}

		/// <summary>
        /// Sends this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
        /// <exception cref="CommunicationTimeoutException">The the response did not arrive in time.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Some part of the incoming response was too short or contained some invalid value.</exception>
		public SendResult Send(OltCommunication olt)
		{
            // Unlike TrySend, this throws when the result holds an error instead of returning it
            // to the caller.
            SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
            return result;
		}
		
		/// <summary>
        /// Tries to send this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
        /// <param name="timeout">Maximum time to wait for the response</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
            return new SendResult(
			    olt.Send(this,
				    new AddBlockedLinkResponse(),
				    timeout));
		}
		
		/// <summary>
        /// Sends this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
        /// <param name="timeout">Maximum time to wait for the response</param>
        /// <exception cref="CommunicationTimeoutException">The the response did not arrive in time.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Some part of the incoming response was too short or contained some invalid value.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
            SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
            return result;
		}
		
		/// <summary>
        /// Tries to send this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
        /// <param name="timeoutMs">Maximum time (in milliseconds) to wait for the response</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
            return new SendResult(
			    olt.Send(this,
				    new AddBlockedLinkResponse(),
				    timeoutMs));
		}
		
		/// <summary>
        /// Sends this message, blocking until a response
        /// is received or the system times out
		/// </summary>
		/// <param name="olt">OltCommunication channel to send on</param>
        /// <param name="timeoutMs">Maximum time (in milliseconds) to wait for the response</param>
        /// <exception cref="CommunicationTimeoutException">The the response did not arrive in time.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Some part of the incoming response was too short or contained some invalid value.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
		{
            SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
            return result;
		}
		
        /// <summary>
        /// Returns the result of send operation
        /// </summary>
		public class SendResult : SendMessageResponse
		{
            internal SendResult(SendMessageResponse result)
                : base(result)
			{
                // EponPort is the ID field, so a successful reply whose port differs from the
                // request's port is treated as a mismatch and throws from the constructor; a
                // failed send skips the check because Response may be null.
                if (IsSuccess && !this.Request.EponPort.Equals(this.Response.EponPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
            }

            /// <summary>
            /// The request message sent
            /// </summary>
            public new AddBlockedLinkRequest Request { get { return (AddBlockedLinkRequest)base.Request; } }
            /// <summary>
            /// The response message received, or null if the send failed
            /// </summary>
            public new AddBlockedLinkResponse Response { get { return (AddBlockedLinkResponse)base.Response; } }
		}

		public bool Equals(AddBlockedLinkRequest other)
		{
			if (other == null) return false;
			return EponPort.Equals(other.EponPort)
				&& LinkReg.Equals(other.LinkReg);
		}

		/// <summary>
		/// The wire order is EponPort then LinkReg, and Unpack must read them in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			EponPort.Pack(writer);
			LinkReg.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each field is unpacked in its own try block so that the exception names the field
			// that failed.
			try {
				EponPort.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("EponPort");
			}
			try {
				LinkReg.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("LinkReg");
			}
		}

		/// <summary>
		/// The length is fixed: 8 bytes for the port label plus 6 for the MAC address, 14 in total.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 8;
			result += 6;
			return result;
		}

		/// <summary>
		/// Both fields are cloned, so the copy shares no mutable field objects with the original.
		/// </summary>
		public AddBlockedLinkRequest Clone()
		{
			AddBlockedLinkRequest result = new AddBlockedLinkRequest();
			result.EponPort = this.EponPort.Clone();
			result.LinkReg = this.LinkReg.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
