/*
 * Request for message 183 that sets an ONU port's global rule flags and its list of rule entries,
 * with the layout taken from the Get response base. TrySend sends it with a new empty response and
 * wraps the reply in SendResult. On success, SendResult checks that the reply names the same
 * OnuPort. Send also raises any error in the result. Clone and the two conversions clone the port
 * and the rule collection, so the copies share neither with the source.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.Collections.Generic;
	using System.IO;
	using System;
	using Utilities;
	using OltCommunicationLib;

	public class SetOnuRulesAdvancedRequest : GetOnuRulesAdvancedResponseBase, IMessageRequest, IEquatable<SetOnuRulesAdvancedRequest>
	{

		public SetOnuRulesAdvancedRequest()
		{
		}

		/// <summary>
		/// Appends the given rules to the existing Rules collection rather than replacing it.
		/// </summary>
		public SetOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules)
			: this()
		{
			this.OnuPort = onuPort;
			this.Flags = flags;
			this.Rules.AddRange(rules);
		}

		/// <summary>
		/// params form. Calling it with no rules passes an empty array, so nothing is appended.
		/// </summary>
		public SetOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, params OnuRuleEntry[] rules)
			: this()
		{
			this.OnuPort = onuPort;
			this.Flags = flags;
			this.Rules.AddRange(rules);
		}

		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 183;
			}
		}

		#region TrySend Methods

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Runs only on success, since a failed reply may not carry a port. For example, a
				// request for port A answered for port B throws with both values. This happens
				// inside the constructor, so TrySend can throw too.
				if (IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
				}
			}

			public new SetOnuRulesAdvancedRequest Request
			{
				get
				{
					return (SetOnuRulesAdvancedRequest)base.Request;
				}
			}

			public new SetOnuRulesAdvancedResponse Response
			{
				get
				{
					return (SetOnuRulesAdvancedResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// The new response object is the one whose OnuPort SendResult compares with this request.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse()));
		}

		/// <summary>
		/// Raises result errors after the port check in SendResult has passed.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion // TrySend Methods

		#region IEquatable optional methods

		/// <summary>
		/// The cast to object compares against null by reference. The base class compares port,
		/// flags and rules.
		/// </summary>
		public bool Equals(SetOnuRulesAdvancedRequest other)
		{
			if ((object)other == null) return false;
			return base.Equals(other);
		}

		#endregion

		#region Serialization Methods

		/// <summary>
		/// Adds no fields of its own, so the wire format is exactly that of the Get response base.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion // Serialization Methods

		#region ICloneable Optional Methods

		/// <summary>
		/// OnuPort and Rules are cloned, so editing the copy leaves this request unchanged. Flags
		/// is assigned as is.
		/// </summary>
		public new SetOnuRulesAdvancedRequest Clone()
		{
			var newMe = new SetOnuRulesAdvancedRequest();
			newMe.OnuPort = this.OnuPort.Clone();
			newMe.Flags = this.Flags;
			newMe.Rules = this.Rules.Clone();
			return newMe;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Optional Methods

		#region Message Conversion Methods

		public GetOnuRulesAdvancedResponse ToGetResponse()
		{
			var newMe = new GetOnuRulesAdvancedResponse();
			newMe.OnuPort = this.OnuPort.Clone();
			newMe.Flags = this.Flags;
			newMe.Rules = this.Rules.Clone();
			return newMe;
		}

		/// <summary>
		/// The Delete request receives the same port, flags and cloned rules, for the converter
		/// with ID 184.
		/// </summary>
		public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
		{
			var newMe = new DeleteOnuRulesAdvancedRequest();
			newMe.OnuPort = this.OnuPort.Clone();
			newMe.Flags = this.Flags;
			newMe.Rules = this.Rules.Clone();
			return newMe;
		}
		#endregion

	}
}
