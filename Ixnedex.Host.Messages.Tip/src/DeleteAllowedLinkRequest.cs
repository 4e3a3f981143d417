using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region DeleteAllowedLinkRequest

    /// <summary>
    /// Manage OLT allowed links list
	/// </summary>
    public sealed class DeleteAllowedLinkRequest :
		PackableBase, IMessageRequest, IEquatable<DeleteAllowedLinkRequest>
    {
		#region Fields

		private PortLabel eponPort;

		private BoundedList<MacAddress> linkMacs;


		#endregion

		#region Construction

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeleteAllowedLinkRequest()
		{
			// The fields start non-null, so Pack, Clone and Equals can call into them without null
			// checks.
			eponPort = new PortLabel();

			linkMacs = new BoundedList<MacAddress>();
		}

		/// <summary>
		/// Create a DeleteAllowedLinkRequest message with the specified values.
		/// </summary>
		/// 
		/// <param name="eponPort">
		/// OLT EPON port
		/// </param>
		/// 
		/// <param name="linkMacs">
		/// Link MAC addresses
		/// </param>
		public DeleteAllowedLinkRequest(PortLabel eponPort, IEnumerable<MacAddress> linkMacs)
			: this()
		{
			EponPort = eponPort;

			// This runs after this(), so the addresses go into the bounded list made there, under
			// its entry limits.
			LinkMacs.AddRange(linkMacs);
		}

		#endregion

		#region Properties


		/// <summary>
		/// OLT EPON port
		/// </summary>
		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				eponPort = value;
			}
		}


		/// <summary>
		/// Link MAC addresses
		/// </summary>
		public BoundedList<MacAddress> LinkMacs
		{
			get { return linkMacs; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must have the same entry limits as the current one. This
				// keeps the bounds from the default constructor fixed for this message.
				if ((value.MinimumEntries != linkMacs.MinimumEntries) ||
					(value.MaximumEntries != linkMacs.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				linkMacs = value;
			}
		}


		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The ID of this message.
		/// </summary>
		ushort IMessagePart.MessageID
		{
            // The request, the response and the descriptor all carry this same ID. Change all
            // three together.
            get { return 0x0128; }
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Write serialized data to given writer.
		/// </summary>
		/// 
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order on the wire is the port label first, then the MAC list. Unpack depends
			// on this order, so the list must stay last.
			EponPort.Pack(writer);

            // No count is written before the list. The receiver learns how many MACs there are
            // only from the message length.
            for (int i = 0; i < LinkMacs.Count; i++)
            {
                LinkMacs[i].Pack(writer);
            }
		}

		/// <summary>
		/// Read serialized data from given reader.
		/// </summary>
		/// 
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			EponPort.Unpack(reader);

			// Clear first so that unpacking into a reused object replaces the old entries instead
			// of adding to them.
			LinkMacs.Clear();
			// The MAC list has no count prefix, so it takes every byte left in the stream. Any
			// trailing bytes are read as more MACs, and an empty remainder gives an empty list.
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				MacAddress macAddress = new MacAddress();
				macAddress.Unpack(reader);
				LinkMacs.Add(macAddress);
			}
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Determine the total number of bytes needed to unpack data
		/// </summary>
		/// 
		/// <returns>
		/// A non-negative integer, or -1 if the length cannot be determined yet.
		/// </returns>
		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += EponPort.GetByteLength();

			// Each MAC takes 6 bytes. For example, 3 MACs add 18 bytes to the port label's length.
			// This must match what Pack writes, because nothing else marks where the list ends.
			byteLength += (6 * LinkMacs.Count);

			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a duplicate copy of a DeleteAllowedLinkRequest message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		public DeleteAllowedLinkRequest Clone()
		{
			DeleteAllowedLinkRequest clone = new DeleteAllowedLinkRequest();

			// The port and list are cloned so the copy shares no mutable parts with this message.
			// The setters' checks apply, and the cloned list keeps the same bounds.
			clone.EponPort = this.EponPort.Clone();

			clone.LinkMacs = this.LinkMacs.Clone();

			return clone;
		}

		/// <summary>
		/// Make a duplicate copy of a DeleteAllowedLinkRequest message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable Members

        /// <summary>
        /// Check if two DeleteAllowedLinkRequest objects are the same.
        /// </summary>
        /// 
        /// <param name="other">
        /// DeleteAllowedLinkRequest to compare to.
        /// </param>
        /// 
        /// <returns>true if this object and other are equal, false otherwise.</returns>
        public bool Equals(DeleteAllowedLinkRequest other)
        {
			if (other == null)
				return false;

			// Do the obvious thing
			if (!EponPort.Equals(other.EponPort)) return false;

			// Check all the remaining fields
			if (!LinkMacs.EntriesEqual(other.LinkMacs)) return false;

			return true;
        }

		#endregion

		#region Operations

		/// <summary>
		/// Convert from one message to another.
		/// </summary>
		/// 
		/// <returns></returns>
		public GetAllowedLinksResponse ToGetResponse()
		{
            var destination = new GetAllowedLinksResponse();

			// Each conversion clones its fields, so the new message can be edited without changing
			// this one.
			destination.EponPort = this.EponPort.Clone();

			destination.LinkMacs = this.LinkMacs.Clone();

			return destination;
		}

		/// <summary>
		/// Convert from one message to another.
		/// </summary>
		/// 
		/// <returns></returns>
		public AddAllowedLinkRequest ToAddRequest()
		{
            var destination = new AddAllowedLinkRequest();

			destination.EponPort = this.EponPort.Clone();

			destination.LinkMacs = this.LinkMacs.Clone();

			return destination;
		}


		#endregion

		#region Core Send Operations

		/// <summary>
		/// Send the message in the default context, with the default timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse()));
		}

		/// <summary>
		/// Send the message in the default context, with the specified timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <param name="timeout">
		/// Maximum amount of time to wait for response.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse(), timeout));
		}

		/// <summary>
		/// Send the message in the default context, with the specified timeout.
		/// </summary>
		/// <param name="olt">
		/// OLT connection used to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// Maximum amount of time to wait for response, in milliseconds.
		/// </param>
		/// <returns>
		/// Returns a specialized result, containing the request, the response, and status.
		/// </returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteAllowedLinkResponse(), timeoutMs));
		}

		#region SendResult

		/// <summary>
		/// Results from sending a DeleteAllowedLinkRequest message.
		/// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Create a SendResult object based on the output of a Send operation.
			/// </summary>
			/// <param name="result">
			/// Output of a Send operation.
			/// </param>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// Throw an exception for ID field mismatches
				if (base.IsSuccess)
				{
					// The check runs only on success, because a failed send may have no usable
					// response. The port is the ID field, and a reply for a different port raises
					// IDFieldMismatchException instead of returning.
					if (!(Request.EponPort.Equals(Response.EponPort)))
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! EponPort value was {0}, is now {1}",
							Request.EponPort, Response.EponPort));
				}
			}

			/// <summary>
			/// (Copy of the) original request.
			/// </summary>
			public new DeleteAllowedLinkRequest Request
			{
				// The cast holds because Send always passes this request type to the base result.
				get { return ((DeleteAllowedLinkRequest)base.Request); }
			}

			/// <summary>
			/// Response received.
			/// </summary>
			public new DeleteAllowedLinkResponse Response
			{
				// The cast holds because Send always supplies a DeleteAllowedLinkResponse to fill.
				get { return ((DeleteAllowedLinkResponse)base.Response); }
			}
		}

		#endregion

		#endregion
	}

	#endregion
}
