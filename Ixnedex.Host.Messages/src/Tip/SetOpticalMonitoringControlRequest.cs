using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manage OLT optical power monitoring current control
	/// </summary>
	public class SetOpticalMonitoringControlRequest : GetOpticalMonitoringControlResponseBase, IMessageRequest, IEquatable<SetOpticalMonitoringControlRequest>
	{
		#region IMessagePart Members
		/// <summary>
		/// Shares message ID 454 with the matching response, so the two pair up on the wire.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 454; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SetOpticalMonitoringControlRequest class
		/// </summary>
		public SetOpticalMonitoringControlRequest()
		{
		}
		/// <summary>
		/// Initializes a new instance of the SetOpticalMonitoringControlRequest class
		/// </summary>
		/// <param name="target">An OLT tagged link label</param>
		/// <param name="newRunMode">New run mode to configure</param>
		/// <param name="linkMac">LinkMac to restrict monitoring to in per MAC modes</param>
		/// <param name="startStrobe">Start sample for sweep</param>
		/// <param name="endStrobe">End sample for sweep</param>
		public SetOpticalMonitoringControlRequest(TaggedLabelBase target, OltOpticalRunMode newRunMode, MacAddress linkMac, UInt32 startStrobe, UInt32 endStrobe)
			:this()
		{
			// Runs through the property setters, so any checks they make apply to constructor
			// arguments as well.
			this.Target = target;
			this.NewRunMode = newRunMode;
			this.LinkMac = linkMac;
			this.StartStrobe = startStrobe;
			this.EndStrobe = endStrobe;
		}
		#endregion
		#region Send Extensions
		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult TrySend(OltCommunication olt)
		{
			// A blank response object is handed over for the reply to be read into. The SendResult
			// constructor may throw on a Target mismatch even from TrySend.
			return new SetOpticalMonitoringControlRequest.SendResult(olt.Send(this, new SetOpticalMonitoringControlResponse()));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult Send(OltCommunication olt)
		{
			SetOpticalMonitoringControlRequest.SendResult ret = this.TrySend(olt);
			// Send differs from TrySend only in that faults recorded in the result are raised as
			// exceptions here.
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeout">The time to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the untimed TrySend but bounded by the given timeout.
			return new SetOpticalMonitoringControlRequest.SendResult(olt.Send(this, new SetOpticalMonitoringControlResponse(), timeout));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeout">The time to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SetOpticalMonitoringControlRequest.SendResult ret = this.TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeoutMs">The time (in ms) to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as the untimed TrySend but with the timeout given in milliseconds.
			return new SetOpticalMonitoringControlRequest.SendResult(olt.Send(this, new SetOpticalMonitoringControlResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this request to the specified OltCommunication instance
		/// </summary>
		/// <param name="olt">The OLT communication instance to send on</param>
		/// <param name="timeoutMs">The time (in ms) to wait before declaring the response missing</param>
		/// <returns>A Send result containing the requests and response</returns>
		public SetOpticalMonitoringControlRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SetOpticalMonitoringControlRequest.SendResult ret = this.TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}

		/// <summary>
		/// Provides the result values for a Send() call
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Initializes a new instance of the SendResult
			/// </summary>
			/// <param name="result">The result to base this instance off of</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Can't do these comparisons if it faulted
				if (this.IsSuccess)
				{
					// Check ID fields
					if (!this.Request.Target.Equals(this.Response.Target))
					{ throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target)); }
				}
			}
			/// <summary>
			/// Gets the request associated with this result
			/// </summary>
			public new SetOpticalMonitoringControlRequest Request
			{
				// This cast holds because TrySend always builds the result with this request type.
				get { return (SetOpticalMonitoringControlRequest)base.Request; }
			}
			/// <summary>
			/// Gets the response associated with this result
			/// </summary>
			public new SetOpticalMonitoringControlResponse Response
			{
				// This cast holds because TrySend always pairs a
				// SetOpticalMonitoringControlResponse with this request.
				get { return (SetOpticalMonitoringControlResponse)base.Response; }
			}
		}
		#endregion
		#region IStructuredEquatable<SetOpticalMonitoringControlRequest> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(SetOpticalMonitoringControlRequest other)
		{
			if (ReferenceEquals(other, null)) return false;
			// The request adds no fields, so equality rests entirely on the inherited fields.
			return base.Equals(other);
		}
		#endregion
		#region IStructuredPackable Members
		/// <summary>
		/// Packs this instance into the BinaryWriter of other
		/// </summary>
		/// <param name="writer">The instance to pack into</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		#endregion
		#region IStructuredUnpackable Members
		/// <summary>
		/// Upacks this instance from the specified BinaryReader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		#region IStructureByteLength Members
		/// <summary>
		/// Provides the number of bytes this instance occupies
		/// </summary>
		/// <returns>The number of bytes this instance requires</returns>
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		#endregion
		#region IStructuredCloneable<SetOpticalMonitoringControlRequest> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new SetOpticalMonitoringControlRequest</returns>
		public new SetOpticalMonitoringControlRequest Clone()
		{
			SetOpticalMonitoringControlRequest created = new SetOpticalMonitoringControlRequest();
			// Reference fields are cloned so the copy owns its own label and address, while value
			// fields are copied as they are.
			created.Target = (TaggedLabelBase)this.Target.Clone();
			created.NewRunMode = this.NewRunMode;
			created.LinkMac = this.LinkMac.Clone();
			created.StartStrobe = this.StartStrobe;
			created.EndStrobe = this.EndStrobe;
			return created;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance and casts it as type object
		/// </summary>
		/// <returns>A new SetOpticalMonitoringControlRequest object that is a copy of this instance</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#region Copy Helpers
		/// <summary>
		/// Creates a new GetOpticalMonitoringControlResponse as a copy of this instance
		/// </summary>
		/// <returns>A new GetOpticalMonitoringControlResponse</returns>
		public GetOpticalMonitoringControlResponse ToGetResponse()
		{
			// Copies every field onto a Get response, so a set request can be shown as the state
			// it would leave behind.
			GetOpticalMonitoringControlResponse created = new GetOpticalMonitoringControlResponse();
			created.Target = (TaggedLabelBase)this.Target.Clone();
			created.NewRunMode = this.NewRunMode;
			created.LinkMac = this.LinkMac.Clone();
			created.StartStrobe = this.StartStrobe;
			created.EndStrobe = this.EndStrobe;
			return created;
		}
		#endregion
	}
}
