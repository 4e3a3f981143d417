/*
 * Request for message 274 that holds only the ONU port label to query. The TrySend overloads hand
 * this request and a fresh GetTelbezoPortResponse to the OLT connection and wrap the outcome in
 * SendResult. The Send overloads do the same and then throw on any error. SendResult also checks
 * that a successful reply names the same TargetPort as the request. The wire body is the label
 * alone, with no header.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoPortRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoPortRequest>
    {
        	TelbezoOnuPortLabelBase targetPort;
public GetTelbezoPortRequest()
{
// Defaults to a TelbezoOnuPortLabel21 so TargetPort is never null.
targetPort = new TelbezoOnuPortLabel21();

}

public GetTelbezoPortRequest(TelbezoOnuPortLabelBase targetPort) : this()
{
TargetPort = targetPort;
}

        public TelbezoOnuPortLabelBase TargetPort
{
	get { return targetPort; }

	set
	{
		// An equal value returns before the null check, so assigning the current label raises no
		// event.
		if (value == TargetPort) {
			return;
		}

		if (value == null) 
		{
		    throw new ArgumentNullException();
		}

		targetPort = value;
		OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
	}
}
        		
		ushort IMessagePart.MessageID
		{
			get { return 274; }
		}


		/// <summary>
		/// The result of olt.Send goes straight into SendResult, whose constructor can throw on an
		/// ID mismatch. So even TrySend is not free of exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// This works like TrySend but escalates errors: the result is returned only when
			// ThrowErrorExceptions does not throw.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoPortResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Request and Response are narrowed to this message's types by casting. The casts rely on
		/// olt.Send having been given this request and a GetTelbezoPortResponse.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
//Check ID's after processing
				if(IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
				{
					// The check runs only on success. For example, a query for one port answered
					// for another port throws IDFieldMismatchException, naming TargetPort and
					// giving both values.
					throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "TargetPort", Request.TargetPort, Response.TargetPort));
				}
			
			}

			public new GetTelbezoPortRequest Request
			{
				get { return (GetTelbezoPortRequest)base.Request; }
			}

			public new GetTelbezoPortResponse Response
			{
				get { return (GetTelbezoPortResponse)base.Response; }
			}
}

		

    public bool Equals(GetTelbezoPortRequest other)
        {
            if (other == null)
                return false;
            return
TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Packs the message into the writer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            /*No head*/
            TargetPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The label object is replaced with whatever StaticUnpack returns rather than
				// filled in. So its concrete type is decided by StaticUnpack, not by the default
				// TelbezoOnuPortLabel21.
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Only MessageUnpackException is caught: the field name is prefixed to its failure
				// path, and any other exception passes through unwrapped.
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
}
/// <summary>
/// Returns number of bytes the packed version of this should have
/// </summary>

        
        public virtual int GetByteLength()
        {
            int size = 0;
			// The length depends on the label's subtype, so the label computes it.
			size += TargetPort.GetByteLength();
return size;
        }

		public GetTelbezoPortRequest Clone()
		{
			GetTelbezoPortRequest cloned = new GetTelbezoPortRequest();
			// The label is cloned so the copy does not share it with the original.
			cloned.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			return cloned;
		}
		#region Implementation of ICloneable

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
    }
}
