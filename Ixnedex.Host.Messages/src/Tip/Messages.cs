using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
// ReSharper disable InconsistentNaming
#pragma warning disable 436

namespace Ixnedex.Host.Messages.Tip
{
#region SetAutomaticPortResetControlRequest/Response

/// <summary>
/// Class for sending a Set Automatic Port Reset Control message.
/// </summary>
	public  class SetAutomaticPortResetControlRequest :GetAutomaticPortResetControlResponseBase, IMessageRequest, System.IEquatable<SetAutomaticPortResetControlRequest>
	{
		/// <ucd-generated/>
		public SetAutomaticPortResetControlRequest()
		{
		}

		/// <summary>
		/// Create a new instance, with all fields set to the specified values.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="enabled"></param>
		/// <param name="waitBeforeTriggerLinksUp"></param>
		/// <param name="waitBetweenResetLinksUp"></param>
		/// <param name="waitBeforeTriggerLinksDown"></param>
		/// <param name="timeToAllowAfterTrigger"></param>
		/// <param name="timeToHoldLaserOff"></param>
		/// <ucd-generated/>
		public SetAutomaticPortResetControlRequest(PortLabel port, bool enabled, uint waitBeforeTriggerLinksUp, uint waitBetweenResetLinksUp, uint waitBeforeTriggerLinksDown, uint timeToAllowAfterTrigger, uint timeToHoldLaserOff) : this()
		{
			this.Port = port;
			this.Enabled = enabled;
			this.WaitBeforeTriggerLinksUp = waitBeforeTriggerLinksUp;
			this.WaitBetweenResetLinksUp = waitBetweenResetLinksUp;
			this.WaitBeforeTriggerLinksDown = waitBeforeTriggerLinksDown;
			this.TimeToAllowAfterTrigger = timeToAllowAfterTrigger;
			this.TimeToHoldLaserOff = timeToHoldLaserOff;
		}

		/// <ucd-generated/>
		ushort IMessagePart.MessageID
		{
			// Both request and response carry ID 582, matching the descriptor, and the Get
			// conversions use 581. Changing one of these without the others breaks pairing and
			// conversion.
			get { return 582; }
		}
	
		/// <summary>
		/// Try to send this message using the specified OltCommunication connection.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <ucd-generated/>
		  public  SendResult TrySend(OltCommunication olt) 
		{
			// A fresh, empty response object is handed over for olt.Send to fill from the reply.
			// The request itself is passed as-is, not copied.
			return new SendResult(olt.Send(this, new SetAutomaticPortResetControlResponse()));
		}
		
		/// <summary>
		/// Send this message using the specified OltCommunication connection, throwing an exception if the message not successfully sent.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="Exception">Thrown if the message was not successfully sent.</exception>
		/// <ucd-generated/>
		  public  SendResult Send(OltCommunication olt) 
		{
			var sent = TrySend(olt);
			// Send is TrySend plus ThrowErrorExceptions, so both paths share one result. Callers
			// that want to handle failure without exceptions should use TrySend, but an ID
			// mismatch still throws from the SendResult constructor.
			sent.ThrowErrorExceptions();
			return sent;
		}
		
		/// <summary>
		/// Try to send this message using the specified OltCommunication connection.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">The maximum time to wait for a response before timing out.</param>
		/// <returns></returns>
		/// <ucd-generated/>
		  public  SendResult TrySend(OltCommunication olt, TimeSpan timeout) 
		{
			// Same as the untimed overload, except that the wait for the reply is bounded by the
			// given TimeSpan.
			return new SendResult(olt.Send(this, new SetAutomaticPortResetControlResponse(), timeout));
		}
		
		/// <summary>
		/// Send this message using the specified OltCommunication connection, throwing an exception if the message not successfully sent.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">The maximum time to wait for a response before timing out.</param>
		/// <returns></returns>
		/// <exception cref="Exception">Thrown if the message was not successfully sent.</exception>
		/// <ucd-generated/>
		  public  SendResult Send(OltCommunication olt, TimeSpan timeout) 
		{
			var sent = TrySend(olt, timeout);
			sent.ThrowErrorExceptions();
			return sent;
		}
		
		/// <summary>
		/// Try to send this message using the specified OltCommunication connection.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">The maximum number of milliseconds to wait for a response before timing out.</param>
		/// <returns></returns>
		/// <ucd-generated/>
		  public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as the TimeSpan overload, with the bound given in milliseconds.
			return new SendResult(olt.Send(this, new SetAutomaticPortResetControlResponse(), timeoutMs));
		}

		/// <summary>
		/// Send this message using the specified OltCommunication connection, throwing an exception if the message not successfully sent.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">The maximum number of milliseconds to wait for a response before timing out.</param>
		/// <returns></returns>
		/// <exception cref="Exception">Thrown if the message was not successfully sent.</exception>
		/// <ucd-generated/>
		  public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var sent = TrySend(olt, timeoutMs);
		    sent.ThrowErrorExceptions();
		    return sent;
		}
		
		/// <summary>
		/// Specialized SendResult class for <see cref="SetAutomaticPortResetControlRequest" />.  Automatically checks to make sure ID fields of request and response match.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs when a send finishes. On success the reply must echo the request's Port, and a
			/// different port throws IDFieldMismatchException from this constructor. The ID check
			/// therefore surfaces even through TrySend, not only through Send.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// On failure Response may be null, so the port comparison is skipped and the error
				// stays in the result for ThrowErrorExceptions or for the caller to inspect.
				if (IsSuccess)
				{
					if (!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}
			
			/// <summary>
			/// The request for this <see cref="SendResult" />.
			/// </summary>
			public new SetAutomaticPortResetControlRequest Request
			{
				get
				{
                    // The cast holds because TrySend always passes this request into olt.Send. If
                    // a SendResult were built around a different request type, this getter would
                    // throw InvalidCastException.
                    return (SetAutomaticPortResetControlRequest)base.Request;
				}
			}

			/// <summary>
			/// The response for this <see cref="SendResult" />.  Guaranteed to be non-null if <see cref="IsSuccess" /> is true.
			/// </summary>
			public new SetAutomaticPortResetControlResponse Response
			{
				get
				{
                    // The cast holds because every TrySend overload supplies a new
                    // SetAutomaticPortResetControlResponse as the expected reply.
                    return (SetAutomaticPortResetControlResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// Tests if this <see cref="SetAutomaticPortResetControlRequest"/> is considered equal to another.
		/// </summary>
		/// <param name="other">The <see cref="SetAutomaticPortResetControlRequest" /> to compare to this one.</param>
		/// <ucd-generated/>
		public bool Equals(SetAutomaticPortResetControlRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}

		/// <ucd-generated/>
		public override void Pack(BinaryWriter writer)
		{
			// The request adds nothing of its own to the wire format. It packs exactly the Get
			// response layout: Port followed by the six settings. Any new field must also be
			// written here, read in Unpack and counted in GetByteLength.
			base.Pack(writer);
		}
		
		/// <ucd-generated/>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		/// <ucd-generated/>
		public override int GetByteLength()
		{
			// The length equals the base Get response length because Pack and Unpack add no bytes.
			var length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Creates a copy of this <see cref="SetAutomaticPortResetControlRequest"/> with the same values.
		/// </summary>
		/// <ucd-generated/>
		public new SetAutomaticPortResetControlRequest Clone()
		{
			var result = new SetAutomaticPortResetControlRequest();
            // Port is cloned rather than shared, so editing the copy's port leaves this request
            // unchanged. The other fields are value types and are copied directly.
            result.Port = this.Port.Clone();
			result.Enabled = this.Enabled;
			result.WaitBeforeTriggerLinksUp = this.WaitBeforeTriggerLinksUp;
			result.WaitBetweenResetLinksUp = this.WaitBetweenResetLinksUp;
			result.WaitBeforeTriggerLinksDown = this.WaitBeforeTriggerLinksDown;
			result.TimeToAllowAfterTrigger = this.TimeToAllowAfterTrigger;
			result.TimeToHoldLaserOff = this.TimeToHoldLaserOff;
			return result;
		}

		/// <ucd-generated/>
		object ICloneable.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// Creates a copy of this <see cref="SetAutomaticPortResetControlRequest" /> as its corresponding Get response type.
		/// </summary>
		public GetAutomaticPortResetControlResponse ToGetResponse()
		{
			// This lets a sent Set be shown as the equivalent Get reply. It must list every
			// setting field, or the converted reply silently keeps defaults.
			var result = new GetAutomaticPortResetControlResponse();
            result.Port = this.Port.Clone();
			result.Enabled = this.Enabled;
			result.WaitBeforeTriggerLinksUp = this.WaitBeforeTriggerLinksUp;
			result.WaitBetweenResetLinksUp = this.WaitBetweenResetLinksUp;
			result.WaitBeforeTriggerLinksDown = this.WaitBeforeTriggerLinksDown;
			result.TimeToAllowAfterTrigger = this.TimeToAllowAfterTrigger;
			result.TimeToHoldLaserOff = this.TimeToHoldLaserOff;
			return result;
		}
	}
	
	/// <summary>
	/// Class for a response to a Set Automatic Port Reset Control message.
	/// </summary>
	public class SetAutomaticPortResetControlResponse : GetAutomaticPortResetControlRequestBase, IMessageResponse, System.IEquatable<SetAutomaticPortResetControlResponse> {
		/// <ucd-generated/>
		public SetAutomaticPortResetControlResponse()
		{
		}
		
		/// <ucd-generated/>
		ushort IMessagePart.MessageID
		{
			get { return 582; }
		}
		
		/// <ucd-generated/>
		public bool Equals(SetAutomaticPortResetControlResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}

		/// <ucd-generated/>
		public override void Pack(BinaryWriter writer)
		{
			// The Set response carries only the ID part, which is the same layout as a Get
			// request. It has no settings, which is why Clone and ToGetRequest copy Port alone.
			base.Pack(writer);
		}
		
		/// <ucd-generated/>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		/// <ucd-generated/>
		public override int GetByteLength()
		{
			var length = base.GetByteLength();
			return length;
		}

		/// <ucd-generated/>
		public new SetAutomaticPortResetControlResponse Clone()
		{
			var result = new SetAutomaticPortResetControlResponse();
            // Only Port exists on this type, so cloning it is a full copy.
            result.Port = this.Port.Clone();
			return result;
		}

		/// <ucd-generated/>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this response to an equivalent request.
		/// </summary>
		public GetAutomaticPortResetControlRequest ToGetRequest()
		{
		    // The Set reply and the Get request share the port-only shape, so this conversion
		    // loses nothing.
		    var result = new GetAutomaticPortResetControlRequest();
			result.Port = this.Port.Clone();
			return result;
		}
	}
#endregion
#region PppoeSessionBindForDestinationBasedModesMessage

/// <summary>
/// Class used to encode and decode a message with no request and a PppoeSessionBindForDestinationBasedModesMessage response.
///
/// Sent by the OLT when a PPPoE session binding has completed
/// </summary>
    public  class  PppoeSessionBindForDestinationBasedModesMessage :PackableNotifyBase, IMessageResponse, System.IEquatable<PppoeSessionBindForDestinationBasedModesMessage>
	{
		private ushort destID;
		private DestPppoeEntry entry;
		/// <ucd-generated/>
		public PppoeSessionBindForDestinationBasedModesMessage()
		{
			// Entry starts as a non-null empty DestPppoeEntry. Unpack fills this instance in
			// place, so it must exist before the first read.
			destID = 0;
			entry = new DestPppoeEntry();
		}


		/// <summary>
		/// Destination ID associated with the client.
		/// </summary>
		/// <ucd-generated/>
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// Assigning an equal value raises no PropertyChanged, so listeners see only real
				// changes.
				if (value == this.DestID) return;
				
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}


		/// <summary>
		/// Contains information regarding the client that has now completed its bind with the OLT.
		/// </summary>
		/// <ucd-generated/>
		public DestPppoeEntry Entry
		{
			get { return entry; }
			set
			{
				// This is a reference comparison, so assigning the same object is ignored, while
				// an equal but distinct object is stored and notified. Null is rejected after that
				// check, so Entry can never become null.
				if (value == this.Entry) return;
				if (value == null) throw new ArgumentNullException();
				entry = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Entry"));
			}
		}
		
		/// <ucd-generated/>
		ushort IMessagePart.MessageID
		{
			// ID 32800 is shared with the descriptor. The descriptor registers no request type, so
			// this message only ever arrives from the OLT.
			get { return 32800; }
		}
		


		/// <ucd-generated/>
		public bool Equals(PppoeSessionBindForDestinationBasedModesMessage other)
		{
			if (other == null) return false;
			return ( DestID.Equals(other.DestID) ) && ( Entry.Equals(other.Entry) );
		}

		/// <ucd-generated/>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is DestID (2 bytes) and then Entry. Unpack reads in the same order, and
			// the two must stay aligned.
			writer.Write(DestID);
			Entry.Pack(writer);
		}
		
		/// <ucd-generated/>
		public override void Unpack(BinaryReader reader)
		{
			// Any read failure, such as a short stream, is reported as MessageUnpackException
			// naming DestID, so callers see which field broke.
			try { DestID = reader.ReadUInt16(); } catch { throw new MessageUnpackException("DestID"); }
			// Only MessageUnpackException from Entry is wrapped, prefixing "Entry" to its failure
			// path. Other exception types pass through unchanged.
			try { Entry.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("Entry", ex.FailurePath); }
		}
		
		/// <ucd-generated/>
		public virtual int GetByteLength()
		{
			var length = 0;
			length += 2; //DestID
			// The 20 bytes are a fixed size assumed for DestPppoeEntry, giving 2 + 20 = 22 bytes
			// in total. If Entry's packed size changes, this constant must change with it.
			length += 20; //Entry
			return length;
		}

		/// <ucd-generated/>
		public PppoeSessionBindForDestinationBasedModesMessage Clone()
		{
			var result = new PppoeSessionBindForDestinationBasedModesMessage();
			result.DestID = this.DestID;
			// Entry is deep-copied so that the clone does not share a mutable entry with the
			// original.
			result.Entry = this.Entry.Clone();
			return result;
		}

		/// <ucd-generated/>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
	#endregion
	
}
namespace Ixnedex.Host.Messages.Tip
{
	using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Resources;

#region SetAutomaticPortResetControlMessage
	/// <ucd-generated/>
	internal class SetAutomaticPortResetControlDescriptor : MessageDescriptor
	{public SetAutomaticPortResetControlDescriptor() : base(typeof(SetAutomaticPortResetControlRequest), typeof(SetAutomaticPortResetControlResponse), 582, "SetAutomaticPortResetControl", "Set Automatic Port Reset Control", "Manage the automatic port reset feature", Categories.PortManagement) { }
		/// <summary>
		/// A Set request can be turned into a Get response (ID 581) through the request's own
		/// ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				new MessageConverter<SetAutomaticPortResetControlRequest, GetAutomaticPortResetControlResponse>("Get Automatic Port Reset Control Response", 581, ToGetResponse), 
				};
			}
		}
		/// <summary>
		/// A Set response can be turned into a Get request (ID 581) through ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				new MessageConverter<SetAutomaticPortResetControlResponse, GetAutomaticPortResetControlRequest>("Get Automatic Port Reset Control Request", 581, ToGetRequest), 
				};
			}
		}
		
		private static GetAutomaticPortResetControlResponse ToGetResponse(SetAutomaticPortResetControlRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetAutomaticPortResetControlRequest ToGetRequest(SetAutomaticPortResetControlResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The field descriptors are reused from the Get message, because the Set request
			// shares its layout. The order follows the packed field order.
			return new IFieldDescriptor[] {
				new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_EnabledFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Port is the only ID field. It is the same value SendResult requires the reply to echo.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetAutomaticPortResetControl_IDField_PortFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetAutomaticPortResetControl_IDField_PortFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_EnabledFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksUpFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBetweenResetLinksUpFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_WaitBeforeTriggerLinksDownFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_TimeToAllowAfterTriggerFieldDescriptor(),
				new GetAutomaticPortResetControl_Response_TimeToHoldLaserOffFieldDescriptor()
			};
		}
		
		/// <summary>
		/// The Set reply exposes only Port, matching a response that carries no settings.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetAutomaticPortResetControl_IDField_PortFieldDescriptor()
			};
		}
		
	}
#endregion

#region PppoeSessionBindForDestinationBasedModesMessage
	/// <ucd-generated/>
	internal class PppoeSessionBindForDestinationBasedModesDescriptor : MessageDescriptor
	{public PppoeSessionBindForDestinationBasedModesDescriptor() : base(null, typeof(PppoeSessionBindForDestinationBasedModesMessage), 32800, "PppoeSessionBindForDestinationBasedModes", "PPPoE Session Bind (for Destination-based Modes)", "Sent by the OLT when a PPPoE session binding has completed", Categories.Pppoe) { }
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters exist because this notification has no request side and no related
				// message.
				return new IMessageConverter[] { };
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { };
			}
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new PppoeSessionBindForDestinationBasedModes_Response_DestIDFieldDescriptor(),
				new PppoeSessionBindForDestinationBasedModes_Response_EntryFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new PppoeSessionBindForDestinationBasedModes_Response_DestIDFieldDescriptor(),
				new PppoeSessionBindForDestinationBasedModes_Response_EntryFieldDescriptor()
			};
		}
	}

	/// <ucd-generated/>
	internal class PppoeSessionBindForDestinationBasedModes_Response_DestIDFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionBindForDestinationBasedModesMessage>
	{public PppoeSessionBindForDestinationBasedModes_Response_DestIDFieldDescriptor() : base("DestID", "Dest I D", "Destination ID associated with the client") { }
		public override UInt16 GetValue(PppoeSessionBindForDestinationBasedModesMessage parent)
		{
			return parent.DestID;
		}
		public override void SetValue(PppoeSessionBindForDestinationBasedModesMessage parent, UInt16 value)
		{
			parent.DestID = value;
		}
	}
	/// <ucd-generated/>
	internal class PppoeSessionBindForDestinationBasedModes_Response_EntryFieldDescriptor : FieldDescriptor<DestPppoeEntry, PppoeSessionBindForDestinationBasedModesMessage>
	{public PppoeSessionBindForDestinationBasedModes_Response_EntryFieldDescriptor() : base("Entry", "Entry", "New PPPoE entry") { }
		public override DestPppoeEntry GetValue(PppoeSessionBindForDestinationBasedModesMessage parent)
		{
			return parent.Entry;
		}
		public override void SetValue(PppoeSessionBindForDestinationBasedModesMessage parent, DestPppoeEntry value)
		{
			parent.Entry = value;
		}
	}
	
#endregion
}
namespace Ixnedex.Host.Messages.Tip.Structures
{
	using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
	using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
	#region ONU Rstp Status Port
	/// <summary>
	/// RSTP status (per port)
	/// </summary>
	/// <ucd-generated/>
	public class OnuRstpStatusPort : PackableNotifyBase, ICustomType, ICloneable, System.IEquatable<OnuRstpStatusPort>
	{
		/// <summary>
		/// The fields are private so that every change goes through the setters and raises
		/// PropertyChanged.
		/// </summary>
		private OnuRstpPortState state;
		private ulong rootId;
		private ushort cost;
		private ulong bridgeId;
		private ushort port;
		private ushort forwardTransitions;

		/// <ucd-generated/>
		public OnuRstpStatusPort()
		{
			// A new instance starts as Invalid with zeroed fields until it is set or unpacked.
			state = OnuRstpPortState.Invalid;
			rootId = 0;
			cost = 0;
			bridgeId = 0;
			port = 0;
			forwardTransitions = 0;
		}

		/// <summary>
		/// Create a new instance, with all fields set to the specified values.
		/// </summary>
		/// <ucd-generated/>
		public OnuRstpStatusPort(OnuRstpPortState state, ulong rootId, ushort cost, ulong bridgeId, ushort port, ushort forwardTransitions) : this()
		{
			this.State = state;
			this.RootId = rootId;
			this.Cost = cost;
			this.BridgeId = bridgeId;
			this.Port = port;
			this.ForwardTransitions = forwardTransitions;
		}

		/// <summary>
		/// Port current state.
		/// </summary>
		/// <ucd-generated/>
		public OnuRstpPortState State
		{
			get { return state; }
			set
			{
				if (value == this.State) return;
				
				state = value;
				OnPropertyChanged(new PropertyChangedEventArgs("State"));
			}
		}

		/// <summary>
		/// Designated root ID.
		/// </summary>
		/// <ucd-generated/>
		public ulong RootId
		{
			get { return rootId; }
			set
			{
				if (value == this.RootId) return;
				
				rootId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RootId"));
			}
		}

		/// <summary>
		/// Designated cost.
		/// </summary>
		/// <ucd-generated/>
		public ushort Cost
		{
			get { return cost; }
			set
			{
				if (value == this.Cost) return;
				
				cost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
			}
		}

		/// <summary>
		/// Designated bridge ID.
		/// </summary>
		/// <ucd-generated/>
		public ulong BridgeId
		{
			get { return bridgeId; }
			set
			{
				if (value == this.BridgeId) return;
				
				bridgeId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BridgeId"));
			}
		}

		/// <summary>
		/// Designated port.
		/// </summary>
		/// <ucd-generated/>
		public ushort Port
		{
			get { return port; }
			set
			{
				if (value == this.Port) return;
				
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		/// <summary>
		/// Forward transitions.
		/// </summary>
		/// <ucd-generated/>
		public ushort ForwardTransitions
		{
			get { return forwardTransitions; }
			set
			{
				if (value == this.ForwardTransitions) return;
				
				forwardTransitions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ForwardTransitions"));
			}
		}

		/// <ucd-generated/>
		public bool Equals(OnuRstpStatusPort other)
		{
			if (other == null) return false;
			// Every field takes part in equality, including ForwardTransitions, so two snapshots
			// taken at different times rarely compare equal.
			return ( State.Equals(other.State) ) && ( RootId.Equals(other.RootId) ) && ( Cost.Equals(other.Cost) ) && ( BridgeId.Equals(other.BridgeId) ) && ( Port.Equals(other.Port) ) && ( ForwardTransitions.Equals(other.ForwardTransitions) );
		}

		/// <ucd-generated/>
		public override void Pack(BinaryWriter writer)
		{
			// State goes on the wire as one byte, so the enum values must fit in 0–255. After that
			// come RootId (8 bytes), Cost (2), BridgeId (8), Port (2) and ForwardTransitions (2).
			writer.Write((byte)State);
			writer.Write(RootId);
			writer.Write(Cost);
			writer.Write(BridgeId);
			writer.Write(Port);
			writer.Write(ForwardTransitions);
		}
		
		/// <ucd-generated/>
		public override void Unpack(BinaryReader reader)
		{
			// The byte is cast without a range check, so an undefined value is kept as a raw enum
			// value rather than rejected.
			try { State = (OnuRstpPortState)reader.ReadByte(); } catch { throw new MessageUnpackException("State"); }
			try { RootId = reader.ReadUInt64(); } catch { throw new MessageUnpackException("RootId"); }
			try { Cost = reader.ReadUInt16(); } catch { throw new MessageUnpackException("Cost"); }
			try { BridgeId = reader.ReadUInt64(); } catch { throw new MessageUnpackException("BridgeId"); }
			try { Port = reader.ReadUInt16(); } catch { throw new MessageUnpackException("Port"); }
			try { ForwardTransitions = reader.ReadUInt16(); } catch { throw new MessageUnpackException("ForwardTransitions"); }
		}
		
		/// <ucd-generated/>
		public int GetByteLength()
		{
			// The total is 1 + 8 + 2 + 8 + 2 + 2 = 23 bytes. This must stay in step with Pack.
			var length = 0;
			length += 1; //State
			length += 8; //RootId
			length += 2; //Cost
			length += 8; //BridgeId
			length += 2; //Port
			length += 2; //ForwardTransitions
			return length;
		}

		/// <ucd-generated/>
		public OnuRstpStatusPort Clone()
		{
			var result = new OnuRstpStatusPort();
			result.State = this.State;
			result.RootId = this.RootId;
			result.Cost = this.Cost;
			result.BridgeId = this.BridgeId;
			result.Port = this.Port;
			result.ForwardTransitions = this.ForwardTransitions;
			return result;
		}

		/// <ucd-generated/>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	/// <summary>
	/// ONU Rstp Status Port
	/// </summary>
	/// <ucd-generated/>
	   internal class OnuRstpStatusPortDescriptor : StructureDescriptor<OnuRstpStatusPort>
	{
		/// <ucd-generated/>
		public OnuRstpStatusPortDescriptor() : base("OnuRstpStatusPort", "ONU Rstp Status Port", "RSTP status (per port)", Categories.Rstp, null) { }
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new OnuRstpStatusPort_StateFieldDescriptor(),
				new OnuRstpStatusPort_RootIdFieldDescriptor(),
				new OnuRstpStatusPort_CostFieldDescriptor(),
				new OnuRstpStatusPort_BridgeIdFieldDescriptor(),
				new OnuRstpStatusPort_PortFieldDescriptor(),
				new OnuRstpStatusPort_ForwardTransitionsFieldDescriptor(),
			};
		}
	}
	
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_StateFieldDescriptor : FieldDescriptor<OnuRstpPortState, OnuRstpStatusPort>
	{public OnuRstpStatusPort_StateFieldDescriptor() : base("State", "State", "Port current state") { }
		public override OnuRstpPortState GetValue(OnuRstpStatusPort parent)
		{
			return parent.State;
		}
		public override void SetValue(OnuRstpStatusPort parent, OnuRstpPortState value)
		{
			parent.State = value;
		}
	
	}
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_RootIdFieldDescriptor : FieldDescriptor<UInt64, OnuRstpStatusPort>
	{public OnuRstpStatusPort_RootIdFieldDescriptor() : base("RootId", "Root ID", "Designated root ID") { }
		public override UInt64 GetValue(OnuRstpStatusPort parent)
		{
			return parent.RootId;
		}
		public override void SetValue(OnuRstpStatusPort parent, UInt64 value)
		{
			parent.RootId = value;
		}
	
	}
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_CostFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
	{public OnuRstpStatusPort_CostFieldDescriptor() : base("Cost", "Cost", "Designated cost") { }
		public override UInt16 GetValue(OnuRstpStatusPort parent)
		{
			return parent.Cost;
		}
		public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
		{
			parent.Cost = value;
		}
	
	}
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_BridgeIdFieldDescriptor : FieldDescriptor<UInt64, OnuRstpStatusPort>
	{public OnuRstpStatusPort_BridgeIdFieldDescriptor() : base("BridgeId", "Bridge ID", "Designated bridge ID") { }
		public override UInt64 GetValue(OnuRstpStatusPort parent)
		{
			return parent.BridgeId;
		}
		public override void SetValue(OnuRstpStatusPort parent, UInt64 value)
		{
			parent.BridgeId = value;
		}
	
	}
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_PortFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
	{public OnuRstpStatusPort_PortFieldDescriptor() : base("Port", "Port", "Designated port") { }
		public override UInt16 GetValue(OnuRstpStatusPort parent)
		{
			return parent.Port;
		}
		public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
		{
			parent.Port = value;
		}
	
	}
	/// <ucd-generated/>
	internal class OnuRstpStatusPort_ForwardTransitionsFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
	{public OnuRstpStatusPort_ForwardTransitionsFieldDescriptor() : base("ForwardTransitions", "Forward Transitions", "Forward transitions") { }
		public override UInt16 GetValue(OnuRstpStatusPort parent)
		{
			return parent.ForwardTransitions;
		}
		public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
		{
			parent.ForwardTransitions = value;
		}
}
	#endregion

	#region ONU Port Vlan Mod
	/// <ucd-generated/>
	internal class OnuPortVlanModDescriptor : EnumDescriptor<OnuPortVlanMod, byte> {
		/// <ucd-generated/>
		public OnuPortVlanModDescriptor() : base("OnuPortVlanMod", "ONU Port Vlan Mod", "Port VLAN modification modes", Categories.SwitchProvisioning, false) { }
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// These byte values are the wire codes for each mode, so renumbering one changes what
			// is sent and how it is decoded.
			return new EnumEntryDescriptor<byte>[] {
			new EnumEntryDescriptor<byte>("PassUnmodified", "Pass Unmodified", "Pass unmodified", 0x00),
			new EnumEntryDescriptor<byte>("AddVlan", "Add Vlan", "Add VLAN Tag (only if frame is untagged)", 0x01),
			new EnumEntryDescriptor<byte>("RemoveVlan", "Remove Vlan", "Remove VLAN Tag (outermost tag, if any)", 0x02),
			new EnumEntryDescriptor<byte>("ReplaceVlan", "Replace Vlan", "Replace (outermost) VLAN Tag", 0x03),
			new EnumEntryDescriptor<byte>("StackVlan", "Stack Vlan", "Stack VLAN Tag (add a tag in addition to existing tags)", 0x04),
			};
		}
	}

	#endregion
}
