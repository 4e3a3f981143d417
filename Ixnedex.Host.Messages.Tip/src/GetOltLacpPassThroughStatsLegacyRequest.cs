using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get LACP NNI statistics on the PON from the OLT.  This is the legacy message, please use GetOltLacpPassThroughStatsRequest.
	/// </summary>
	public sealed class GetOltLacpPassThroughStatsLegacyRequest : PackableBase, IMessageRequest
	{
		/// <summary>
		/// Unlike the LACP configuration messages, the target here is a fixed PortLabel rather than
		/// a tagged label.
		/// </summary>
		private PortLabel target;
		private bool resetOnRead;

		/// <summary>
		/// Constructor that initializes fields to default values
		/// </summary>
		public GetOltLacpPassThroughStatsLegacyRequest()
		{
			// A non-null default port lets Pack, Equals and GetByteLength run before a target is
			// set.
			target = new PortLabel();
			resetOnRead = false;
		}

		/// <summary>
		/// Constructs a GetOltLacpPassThroughStatsLegacyRequest with the parameters specifed
		/// </summary>
		/// <param name="target">Target NNI port</param>
		/// <param name="resetOnRead">Set to 1 to reset the stats after reading them, or 0 to not reset the stats. </param>
		public GetOltLacpPassThroughStatsLegacyRequest(PortLabel target, bool resetOnRead) 
			: this()
		{
			// Going through the properties means a null target throws ArgumentNullException here
			// as well.
			this.Target = target;
			this.ResetOnRead = resetOnRead;
		}

		#region Fields

		/// <summary>
		/// Target NNI port.
		/// </summary>
		public PortLabel Target { 
			get { return this.target; } 
			set
			{ 
				// Every other member dereferences Target unguarded, so null is rejected at
				// assignment.
				if(value == null) throw new ArgumentNullException();
				this.target = value;
			}
		}


		/// <summary>
		/// Set to 1 to reset the stats after reading them, or 0 to not reset the stats. 
		/// </summary>
		public bool ResetOnRead { 
			get { return this.resetOnRead; } 
			set{ this.resetOnRead = value;} 
		}


		#endregion



		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return (ushort)OltMessageType.Tip_GetOltLacpPassThroughStatsLegacyRequest; } }


		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is passed in for the communication layer to unpack the reply
			// into.
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse()));
		}

		/// <summary>
		/// The result of sending a message
		/// </summary>
		public sealed class SendResult : SendMessageResponse 
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// On success the reply must report the same port that was asked for, otherwise
				// IDFieldMismatchException is thrown.
				if(this.IsSuccess && !this.Request.Target.Equals(this.Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
			}

			/// <summary>
			/// The request that was sent (or will be sent)
			/// </summary>
			public new GetOltLacpPassThroughStatsLegacyRequest Request { get { return (GetOltLacpPassThroughStatsLegacyRequest)base.Request; } }

			/// <summary>
			/// The response that was received (or null if there was no response)
			/// </summary>
			public new GetOltLacpPassThroughStatsLegacyResponse Response { get { return (GetOltLacpPassThroughStatsLegacyResponse)base.Response; } }
		}


		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <param name="timeout">The amount of time to wait for a reply before giving up</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse(), timeout));
		}

		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a reply before giving up</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse(), timeoutMs));
		}

		#endregion



		#region Object overrides

		/// <summary>
		/// Checks that all of the fields are equal
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if all of the fields are equal, false otherwise.</returns>
		public bool Equals(GetOltLacpPassThroughStatsLegacyRequest other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.ResetOnRead.Equals(other.ResetOnRead)) return false;
			return true;
		}

		#endregion

		#region PackableBase overrides
		/// <summary>
		/// Packs this message into the writer
		/// </summary>
		/// <param name="writer">The writer to write to</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Pack(BinaryWriter writer)
		{
			// The port label comes first, then the reset flag; Unpack reads in the same order.
			this.Target.Pack(writer);

			// BinaryWriter writes a bool as a single byte, 1 for true and 0 for false, matching
			// the 1 counted in GetByteLength.
			writer.Write(this.ResetOnRead);
		}

		/// <summary>
		/// Unpacks a message from the specified reader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Unpack(BinaryReader reader)
		{
			// Unpacks into the existing PortLabel instance, since its type is fixed and need not
			// be read from the stream.
			this.Target.Unpack(reader);

			// ReadBoolean treats any nonzero byte as true.
			this.ResetOnRead = reader.ReadBoolean();
		}

		/// <summary>
		/// Gets the byte length of this message
		/// </summary>
		/// <returns>The length in bytes</returns>
		public int GetByteLength()
		{
			int ret = 0;

			// The label's own length plus 1 byte for the flag; a 4-byte label gives 5.
			ret += this.Target.GetByteLength();
			ret += 1;
			return ret;
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Clones this message
		/// </summary>
		/// <returns>A deep clone of this message</returns>
		public GetOltLacpPassThroughStatsLegacyRequest Clone()
		{
			GetOltLacpPassThroughStatsLegacyRequest ret = new GetOltLacpPassThroughStatsLegacyRequest();

			// Cloned so the copy never shares a mutable PortLabel with the original.
			ret.Target = this.Target.Clone();

			ret.ResetOnRead = this.ResetOnRead;

			return ret;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

	}
}
