/*
 * Builds and sends a request that sets OLT switching options under message ID 572: ACL options, an
 * ONU-traffic flag, ACL rule precedence and miscellaneous options. Its fields, equality and wire
 * layout all come from GetOltSwitchingOptionsResponseBase. Each Send overload calls the matching
 * TrySend, which passes the request and a new SetOltSwitchingOptionsResponse to
 * OltCommunication.Send and wraps the outcome in SendResult. Send then raises any errors the
 * result carries. Clone and ToGetResponse assign the four properties directly.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.MessageFramework;
	using Utilities;
	using OltCommunicationLib;

	#region Request
	
	// Request Specific Object
	public class SetOltSwitchingOptionsRequest : GetOltSwitchingOptionsResponseBase, IMessageRequest, IEquatable<SetOltSwitchingOptionsRequest>
	{
		public SetOltSwitchingOptionsRequest()
             : base()
		{}
		
		public SetOltSwitchingOptionsRequest(OltAclOptions aclOptions, bool allowOnuTraffic, byte aclRulePrecedence, OltSwitchingMiscOptions miscOptions)
			: this()
		{
			this.AclOptions = aclOptions;
			this.AllowOnuTraffic = allowOnuTraffic;
			this.AclRulePrecedence = aclRulePrecedence;
			this.MiscOptions = miscOptions;
		}

		ushort IMessagePart.MessageID
		{
			get
            {
				return 572;
			}
		}
		
		public SendResult TrySend(OltCommunication olt)
		{
			// A new response instance is created on every call, so separate sends never share a
			// response object.
			return new SendResult(olt.Send(this, new SetOltSwitchingOptionsResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
        {
			SendResult result = TrySend(olt);
			// This call is the only difference between Send and TrySend; it raises whatever errors
			// the result holds.
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltSwitchingOptionsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltSwitchingOptionsResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) :
				base(result)
			{}

			public new SetOltSwitchingOptionsRequest Request
            {
                // The cast holds because every TrySend overload wraps a send of this request type;
                // Response below relies on the same pairing.
                get { return (SetOltSwitchingOptionsRequest)base.Request; }
            }

            public new SetOltSwitchingOptionsResponse Response
            {
                get { return (SetOltSwitchingOptionsResponse)base.Response; }
            }
		}
		
		public bool Equals(SetOltSwitchingOptionsRequest other)
		{
			if (other == null) return false;

			return base.Equals(other);
        }
		
		/// <summary>
		/// No fields are added here, so the bytes written are exactly the base layout, and
		/// GetByteLength matches the base too.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);

		}

		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
        }
		
		public SetOltSwitchingOptionsRequest Clone()
		{
			// Only the four base properties make up the message, so copying them reproduces it
			// fully.
			return new SetOltSwitchingOptionsRequest()
			{
				AclOptions = this.AclOptions,
				AllowOnuTraffic = this.AllowOnuTraffic,
				AclRulePrecedence = this.AclRulePrecedence,
				MiscOptions = this.MiscOptions,
			}; 
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		public GetOltSwitchingOptionsResponse ToGetResponse()
		{
			return new GetOltSwitchingOptionsResponse()
			{
				AclOptions = this.AclOptions,
				AllowOnuTraffic = this.AllowOnuTraffic,
				AclRulePrecedence = this.AclRulePrecedence,
				MiscOptions = this.MiscOptions,
			}; 
		}

	}
	#endregion //Request
}
