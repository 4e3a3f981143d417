/*
 * Request message 195, which sets an ONU's RSTP control settings. Its body is the
 * GetOnuRstpControlResponseBase layout, and it expects a SetOnuRstpControlResponse that carries
 * only the ONU MAC. Each TrySend hands the request and a fresh response object to
 * OltCommunication.Send and wraps the outcome in SendResult. Each Send calls the matching TrySend
 * and then throws any errors the result holds. SendResult checks, on success, that the response
 * echoes the request's MAC.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetOnuRstpControlRequest : GetOnuRstpControlResponseBase, IMessageRequest, IEquatable<SetOnuRstpControlRequest>
	{
		#region Constructors

		public SetOnuRstpControlRequest() { }

		/// <summary>
		/// Chains to this() rather than a base overload, so it repeats the base assignments; values
		/// go through the property setters and their checks.
		/// </summary>
		public SetOnuRstpControlRequest(MacAddress onuMac, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, IEnumerable<OnuRstpControlPort> ports)
			:this()
		{
OnuMac = onuMac;
BridgePri = bridgePri;
BridgeMode = bridgeMode;
Reserved = reserved;
MaxAgeWhenRoot = maxAgeWhenRoot;
HelloTimeWhenRoot = helloTimeWhenRoot;
ForwardDelayWhenRoot = forwardDelayWhenRoot;
Ports.AddRange(ports);
		}

		public SetOnuRstpControlRequest(MacAddress onuMac, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, params OnuRstpControlPort[] ports)
			:this()
		{
OnuMac = onuMac;
BridgePri = bridgePri;
BridgeMode = bridgeMode;
Reserved = reserved;
MaxAgeWhenRoot = maxAgeWhenRoot;
HelloTimeWhenRoot = helloTimeWhenRoot;
ForwardDelayWhenRoot = forwardDelayWhenRoot;
Ports.AddRange(ports);
		}
		#endregion Constructors

		#region IMessageRequest/Response Members

		/// <summary>
		/// Explicit interface member; SetOnuRstpControlResponse reports the same ID, 195.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 195; } }
		/// <summary>
		/// Returns the outcome without throwing on reported errors, although the SendResult
		/// constructor still throws on a MAC mismatch.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{ return new SendResult(olt.Send(this, new SetOnuRstpControlResponse())); }

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The timeout overloads differ only in how the timeout is passed to OltCommunication.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{ return new SendResult(olt.Send(this, new SetOnuRstpControlResponse(), timeout)); }

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{ return new SendResult(olt.Send(this, new SetOnuRstpControlResponse(), timeoutMs)); }

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// When the exchange succeeded, a response OnuMac that differs from the request's
			/// raises IDFieldMismatchException showing both values. Failed exchanges skip the
			/// check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
			}
			
			/// <summary>
			/// These hide the base properties and cast them to this message pair's concrete types.
			/// </summary>
			public new SetOnuRstpControlRequest Request { get { return (SetOnuRstpControlRequest)base.Request; } }
			public new SetOnuRstpControlResponse Response { get { return (SetOnuRstpControlResponse)base.Response; } }
		}
		#endregion IMessageRequest/ResponseMembers

		#region Equals Method

		/// <summary>
		/// Adds no fields, so equality is the base field-by-field comparison.
		/// </summary>
		public bool Equals(SetOnuRstpControlRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region MessagePartBase Overrides
		/// <summary>
		/// These overrides only forward to the base, so the wire layout and byte length are exactly
		/// those of GetOnuRstpControlResponseBase.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#region IHasByteLength Members

		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion
		#endregion
		#region Clone Methods

		/// <summary>
		/// OnuMac and Ports are taken through their own Clone methods. The Ports setter throws
		/// unless the cloned list has the same entry limits as the new request's default list.
		/// </summary>
		public SetOnuRstpControlRequest Clone()
		{
			var result = new SetOnuRstpControlRequest();
			result.OnuMac = OnuMac.Clone();
			result.BridgePri = BridgePri;
			result.BridgeMode = BridgeMode;
			result.Reserved = Reserved;
			result.MaxAgeWhenRoot = MaxAgeWhenRoot;
			result.HelloTimeWhenRoot = HelloTimeWhenRoot;
			result.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
			result.Ports = Ports.Clone();
			return result;
		}

		#region ICloneable Members
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#endregion Clone Methods

		#region non-generated code
        
        #region ToGetResponse() conversion

        /// <summary>
        /// Fills a GetOnuRstpControlResponse with this request's values in the same way Clone fills
        /// a new request.
        /// </summary>
        public GetOnuRstpControlResponse ToGetResponse() {
            GetOnuRstpControlResponse get = new GetOnuRstpControlResponse();
            get.OnuMac = OnuMac.Clone();
            get.BridgePri = BridgePri;
            get.BridgeMode = BridgeMode;
            get.Reserved = Reserved;
            get.MaxAgeWhenRoot = MaxAgeWhenRoot;
            get.HelloTimeWhenRoot = HelloTimeWhenRoot;
            get.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            get.Ports = Ports.Clone();
            return get;
        }

        #endregion

        #endregion
    }
}
