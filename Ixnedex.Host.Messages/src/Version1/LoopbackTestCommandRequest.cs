using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Request Structure

	/// <summary>
	/// Request for 'Loopback Test command'. 
	/// ONU port integrated atomic loopback test
	/// </summary>
	public class LoopbackTestCommandRequest : PackableNotifyBase, IMessageRequest, IEquatable<LoopbackTestCommandRequest>
	{
		private TaggedLabel target;
		private LoopbackLocation loc;
		private LoopbackTestRequestParams testInfo;

		/// <summary>
		/// Construct a new instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		public LoopbackTestCommandRequest()
		{
			// Target defaults to TaggedLabel.Empty and Loc to the zero value of the enum, whether
			// or not that value is named.
			target = TaggedLabel.Empty;
			loc = 0;
			testInfo = new LoopbackTestRequestParams();
		}

		/// <summary>
		/// Construct a new instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		public LoopbackTestCommandRequest(TaggedLabel target, LoopbackLocation loc, LoopbackTestRequestParams testInfo) :
			this()
		{
			Target = target;
			Loc = loc;
			TestInfo = testInfo;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the Target ONU port and location
		/// </summary>
		public TaggedLabel Target
		{
			get { return this.target; }
			set
			{
				// TaggedLabel is compared with ==; there is no null check, so it is not treated as
				// a reference that must be set.
				if (value == this.Target) return;

				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Gets or sets the Loopback location
		/// </summary>
		public LoopbackLocation Loc
		{
			get { return this.loc; }
			set
			{
				if (value == this.Loc) return;

				this.loc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
			}
		}

		/// <summary>
		/// Gets or sets the Test parameters
		/// </summary>
		public LoopbackTestRequestParams TestInfo
		{
			get { return this.testInfo; }
			set
			{
				if (value == this.TestInfo) return;
				// Only TestInfo rejects null, because Pack, Equals and Clone dereference it.
				if (value == null) throw new ArgumentNullException();

				this.testInfo = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TestInfo"));
			}
		}

		#endregion

		#region IMessagePart Members

		/// <summary>
		/// Overridden to return the fixed ID field value
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Request, response and descriptor all use 0x0052; the three must stay in step.
			get { return 0x0052; }
		}

		#endregion

		#region Functional Methods

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <returns>An update on the progress of the transaction</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the transport to fill when the reply
			// arrives.
			return new SendResult(olt.Send(this, new LoopbackTestCommandResponse()));
		}

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <returns>The result of the send operation</returns>
		/// <exception cref="IDFieldMismatchException">Thrown if any fields that are duplicated in the request and
		/// the response do not match</exception>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Send differs from TrySend only here: failures recorded in the result become
			// exceptions.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <param name="timeout">Timeout for the transaction</param>
		/// <returns>An update on the progress of the transaction</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new LoopbackTestCommandResponse(), timeout));
		}

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <param name="timeout">Timeout for the transaction</param>
		/// <returns>The result of the send operation</returns>
		/// <exception cref="IDFieldMismatchException">Thrown if any fields that are duplicated in the request and
		/// the response do not match</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <param name="timeoutMs">Timeout for the transaction</param>
		/// <returns>An update on the progress of the transaction</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new LoopbackTestCommandResponse(), timeoutMs));
		}

		/// <summary>
		/// Attempt to send this message using the specified instance of <see cref="OltCommunication"/>
		/// </summary>
		/// <param name="olt">The instance of <see cref="OltCommunication"/> to use when sending this message</param>
		/// <param name="timeoutMs">Timeout for the transaction</param>
		/// <returns>The result of the send operation</returns>
		/// <exception cref="IDFieldMismatchException">Thrown if any fields that are duplicated in the request and
		/// the response do not match</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Determines whether or not this instance matches another.
		/// </summary>
		/// <param name="other">The instance of <see cref="LoopbackTestCommandRequest"/> to compare this one to.</param>
		/// <returns>True if the two are equal, false otherwise</returns>
		public bool Equals(LoopbackTestCommandRequest other)
		{
			if (other == null) return false;

			// Every field takes part in equality, not just the ID fields that SendResult checks.
			return Target.Equals(other.Target) &&
				Loc.Equals(other.Loc) &&
				TestInfo.Equals(other.TestInfo);
		}

		/// <summary>
		/// Pack this instance of <see cref="LoopbackTestCommandRequest"/> into a buffer
		/// </summary>
		/// <param name="writer">Writer to use to pack the buffer</param>
		public override void Pack(BinaryWriter writer)
		{
			// Target and Loc are each packed as one byte; values above 255 would be truncated by
			// the cast.
			writer.Write((byte)Target);
			writer.Write((byte)Loc);
			// TestInfo is packed last, after the two ID bytes, and takes 9 bytes by GetByteLength.
			TestInfo.Pack(writer);
		}

		/// <summary>
		/// Unpack a buffer in to this instance of <see cref="LoopbackTestCommandRequest"/>.
		/// </summary>
		/// <param name="reader">Reader to use to unpack data from a buffer into this instance</param>
		public override void Unpack(BinaryReader reader)
        {
			try {
			Target = (TaggedLabel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}

			try {
			Loc = (LoopbackLocation)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Loc");
			}
			try
            {
                TestInfo.Unpack(reader);
			}
			catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("TestInfo", ex.FailurePath);
            }

		}

		/// <summary>
		/// Get the length in bytes of this instance in packed form.
		/// </summary>
		/// <returns>The length in bytes of this instance in packed form</returns>
		public virtual int GetByteLength()
		{
			// Total is 1 + 1 + 9 = 11 bytes; the 9 must match what LoopbackTestRequestParams.Pack
			// actually writes.
			int totalSize = 0;
			
			// Target (1 bytes)
			totalSize += 1;

			// Loc (1 bytes)
			totalSize += 1;

			// TestInfo (9 bytes)
			totalSize += 9;

			return totalSize;
		}

		/// <summary>
		/// Clone this instance of <see cref="LoopbackTestCommandRequest"/>, returning a new instance with matching field values
		/// </summary>
		/// <returns>A new instance of <see cref="LoopbackTestCommandRequest"/> whose field values match this instance</returns>
		public LoopbackTestCommandRequest Clone()
		{
			LoopbackTestCommandRequest s = new LoopbackTestCommandRequest();
			s.Target = Target;
			s.Loc = Loc;
			// Target and Loc are value copies; TestInfo is cloned so the copy does not share it.
			s.TestInfo = TestInfo.Clone();
			return s;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Send Result

		/// <summary>
		/// A class outlining the result of a send operation for the message <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) :
				base(result)
			{
				// The IDs are checked only on success, and a mismatch throws from the constructor,
				// so even TrySend throws IDFieldMismatchException.
				if (this.IsSuccess)
				{
					// Verify the ID fields of the response match the request

					// Target
					if (!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! Target value was {0}, is now {1}",
							Request.Target, Response.Target));
					// Loc
					if (!Request.Loc.Equals(Response.Loc))
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! Loc value was {0}, is now {1}",
							Request.Loc, Response.Loc));
				}
			}

			/// <summary>
			/// Property overridden to re-type the request property for use in this structure
			/// </summary>
			public new LoopbackTestCommandRequest Request
			{
				// This cast holds because TrySend always passes this request type.
				get { return (LoopbackTestCommandRequest)base.Request; }
			}

			/// <summary>
			/// Property overridden to re-type the response property for use in this structure
			/// </summary>
			public new LoopbackTestCommandResponse Response
			{
				get { return (LoopbackTestCommandResponse)base.Response; }
			}
		}
		#endregion
	}
	#endregion
}
