/*
 * Defines the request and response for message 182. The request sends one ONU port and gets back
 * that port, a flags byte and up to 255 rule entries. After a successful send, SendResult checks
 * that the port in the response matches the port sent. Each Send overload calls TrySend and then
 * ThrowErrorExceptions, so TrySend is the path that leaves error handling to the caller. Both
 * classes pack and unpack in one order (port, flags, count, then each rule), and the Clone and To*
 * methods copy fields into the Set and Delete message types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
	#region Base
	/// <summary>
	/// Holds the request's only field, the port, and its packing; the derived request adds nothing
	/// to it.
	/// </summary>
	public class GetOnuRulesAdvancedRequestBase : PackableNotifyBase, IPackable, IEquatable<GetOnuRulesAdvancedRequestBase>
	{
		/// <summary>
		/// Never null: the constructor creates an empty PortLabel and the setter rejects null.
		/// </summary>
		private PortLabel onuPort;
		
		
		public GetOnuRulesAdvancedRequestBase()
		{
			onuPort = new PortLabel();
		}
		
		public GetOnuRulesAdvancedRequestBase(PortLabel onuPort) : this()
		{
			this.OnuPort = onuPort;
		}
		
		
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				// A value equal to the current port under PortLabel's == returns here, before the
				// null check, so no PropertyChanged event is raised for it.
				if (value == OnuPort)
					return;

				if (value == null)
				    throw new ArgumentNullException();

				onuPort = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
			}
		}

		#region Object overrides
		public bool Equals(GetOnuRulesAdvancedRequestBase other)
		{
			if (other == null)
				return false;

			// Two requests compare equal when their ports do, because the port is the only field.
			return OnuPort.Equals(other.OnuPort);
		}
		#endregion

		#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}

		/// <summary>
		/// Reads into the PortLabel already held by OnuPort instead of assigning a new one, so the
		/// setter and its change event are not involved.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
            {
                OnuPort.Unpack(reader);
			}
			catch (Exception)
			{ 
				// Any failure while reading the port is reported as a MessageUnpackException
				// naming OnuPort as the failure location.
				throw new MessageUnpackException("OnuPort");
			}
		}
        #endregion

        #region IHasByteLength implementation
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// The port is counted as a fixed 8 bytes, so a request's total length is 8 whatever
			// the port holds.
			length += 8;
			return length;
		}
		#endregion
	}
    #endregion

	#region Request
	/// <summary>GetOnuRulesAdvancedRequest - Get ONU Rules, Advanced
	/// 
	/// Manage ONU rules</summary>
	public class GetOnuRulesAdvancedRequest : GetOnuRulesAdvancedRequestBase,
		IMessageRequest, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuRulesAdvancedRequest>
	{
		#region Constructors
		/// <summary>GetOnuRulesAdvancedRequest - Get ONU Rules, Advanced</summary>
		public GetOnuRulesAdvancedRequest() { }
		/// <summary>GetOnuRulesAdvancedRequest - Get ONU Rules, Advanced</summary>
		/// <param name="onuPort">ONU port to which the rules apply (FieldID:0)</param>
		public GetOnuRulesAdvancedRequest(PortLabel onuPort) : this()
		{
			// Goes through the OnuPort setter, so a null argument raises ArgumentNullException.
			this.OnuPort = onuPort;
		}
		#endregion
		
		#region SendResult subclass
		/// <summary>
		/// SendResult holds a reference to an instance of the original request that was sent, an instance of the response that was received, and the results of send operation.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The ID check runs only on success: if the port echoed by the response differs
				// from the one sent, construction throws IDFieldMismatchException. So TrySend can
				// throw even though it never calls ThrowErrorExceptions.
				if (this.IsSuccess && !this.Request.OnuPort.Equals(((GetOnuRulesAdvancedResponse)(this.Response)).OnuPort))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, ((GetOnuRulesAdvancedResponse)(this.Response)).OnuPort));
			}
			/// <summary>
			/// These narrow the base Request and Response to this message's types; the casts assume
			/// the base result carries this request and the GetOnuRulesAdvancedResponse that
			/// TrySend passed in.
			/// </summary>
			public new GetOnuRulesAdvancedRequest Request
			{
				get { return (GetOnuRulesAdvancedRequest)base.Request; }
			}
			public new GetOnuRulesAdvancedResponse Response
			{
				get { return (GetOnuRulesAdvancedResponse)base.Response; }
			}
        }
		#endregion

		#region Implementation of IMessageRequest
		/// <summary>
		/// ID 182 matches the response class and the value registered in
		/// GetOnuRulesAdvancedDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 182; } }
		/// <summary>
		/// Hands olt.Send a fresh, empty response object to fill, then wraps the result in
		/// SendResult, which performs the port check.
		/// </summary>
		public GetOnuRulesAdvancedRequest.SendResult TrySend(OltCommunication olt)
		{
			return new GetOnuRulesAdvancedRequest.SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse()));
		}

		public GetOnuRulesAdvancedRequest.SendResult Send(OltCommunication olt)
		{
			// Turns a failed result into an exception before returning; a successful result is
			// returned unchanged.
			GetOnuRulesAdvancedRequest.SendResult response = TrySend(olt);
			response.ThrowErrorExceptions();
			return response;
		}

		/// <summary>
		/// Same flow as above, with the TimeSpan timeout passed straight through to olt.Send.
		/// </summary>
		public GetOnuRulesAdvancedRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetOnuRulesAdvancedRequest.SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeout));
		}
		public GetOnuRulesAdvancedRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetOnuRulesAdvancedRequest.SendResult response = TrySend(olt, timeout);
			response.ThrowErrorExceptions();
			return response;
		}

		/// <summary>
		/// Same flow again, with the timeout given as a number of milliseconds.
		/// </summary>
		public GetOnuRulesAdvancedRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new GetOnuRulesAdvancedRequest.SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeoutMs));
		}
		public GetOnuRulesAdvancedRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			GetOnuRulesAdvancedRequest.SendResult response = TrySend(olt, timeoutMs);
			response.ThrowErrorExceptions();
			return response;
		}
		#endregion

		#region Object overrides
		public bool Equals(GetOnuRulesAdvancedRequest other)
		{
			if (other == null)
				return false;

			// Adds nothing to the base comparison, as the request has no fields of its own.
			return base.Equals(other);
		}
		#endregion
		
		#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
        #endregion

        #region IHasByteLength implementation
		/// <summary>
		/// Stays at the base value of 8, since the request adds no bytes to the port field.
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
        #endregion
		
		#region Others
		/// <summary>
        /// Create a deep clone of this GetOnuRulesAdvancedRequest
        /// </summary>
        public GetOnuRulesAdvancedRequest Clone()
        {
            GetOnuRulesAdvancedRequest retval = new GetOnuRulesAdvancedRequest();
            // Uses PortLabel.Clone for the port rather than sharing this request's reference.
            retval.OnuPort = this.OnuPort.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Builds a Set response that carries only a copy of this request's port; the descriptor
        /// registers it as the converter to message 183.
        /// </summary>
        public SetOnuRulesAdvancedResponse ToSetResponse()
        {
            SetOnuRulesAdvancedResponse retval = new SetOnuRulesAdvancedResponse();
            retval.OnuPort = this.OnuPort.Clone();
            return retval;
        }
        /// <summary>
        /// Builds a Delete response in the same way, registered as the converter to message 184.
        /// </summary>
        public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
        {
            DeleteOnuRulesAdvancedResponse retval = new DeleteOnuRulesAdvancedResponse();
            retval.OnuPort = this.OnuPort.Clone();
            return retval;
        }
		#endregion
	}
	#endregion
	
	#region Response
	/// <summary>GetOnuRulesAdvancedResponse - Get ONU Rules, Advanced
	/// 
	/// Manage ONU rules</summary>
	public class GetOnuRulesAdvancedResponseBase : PackableNotifyBase, IPackable, IEquatable<GetOnuRulesAdvancedResponseBase>
	{
		/// <summary>
		/// These three fields form the response wire layout: the port, one flags byte, one count
		/// byte, then each rule entry.
		/// </summary>
		private PortLabel onuPort;
		private OnuGlobalRulesFlags flags;
		private BoundedList<OnuRuleEntry> rules;
		
		
		public GetOnuRulesAdvancedResponseBase()
		{
			onuPort = new PortLabel();
			flags = OnuGlobalRulesFlags.None;
			// The 0..255 bounds match the one-byte count on the wire, and the Rules setter
			// requires any replacement list to carry these exact bounds.
			rules = new BoundedList<OnuRuleEntry>(0, 255);
		}
		
		public GetOnuRulesAdvancedResponseBase(
			PortLabel onuPort,
			OnuGlobalRulesFlags flags,
			IEnumerable<OnuRuleEntry> rules) : this()
		{
			this.OnuPort = onuPort;
			this.Flags = flags;
			// Rules are added to the existing bounded list instead of replacing it, so the 0..255
			// bounds stay in place.
			this.Rules.AddRange(rules);
		}
		/// <summary>
		/// Calling this overload with only a port and flags gives an empty rule list.
		/// </summary>
		public GetOnuRulesAdvancedResponseBase(
			PortLabel onuPort,
			OnuGlobalRulesFlags flags,
			params OnuRuleEntry[] rules)
			: this()
		{
			this.OnuPort = onuPort;
			this.Flags = flags;
			this.Rules.AddRange(rules);
		}
		
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == OnuPort)
					return;

				if (value == null)
				    throw new ArgumentNullException();

				onuPort = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
			}
		}
		public OnuGlobalRulesFlags Flags
		{
			get { return flags; }
			set
			{
				// Setting the same flags value raises no PropertyChanged event.
				if (value == Flags)
					return;

				flags = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Flags"));
			}
		}
		/// <summary>
		/// The count is cast to byte to fit its one-byte wire field; the list holds at most 255
		/// entries.
		/// </summary>
		public byte RulesCount { get { return (byte)Rules.Count; } }
		public BoundedList<OnuRuleEntry> Rules
		{
			get { return rules; }
			set
			{
				// No point in changing the value to the same list
				if (Object.ReferenceEquals(value, Rules))
					return;

				if (value == null)
					throw new ArgumentNullException();
				
				// Example: assigning a BoundedList<OnuRuleEntry>(0, 10) throws here even if it
				// holds few entries, because its maximum of 10 differs from 255.
				if ((value.MinimumEntries != rules.MinimumEntries) ||
				    (value.MaximumEntries != rules.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				rules = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rules"));
			}
		}

		#region Object overrides
		public bool Equals(GetOnuRulesAdvancedResponseBase other)
		{
			if (other == null)
				return false;

			// All three fields must match, and the list is compared through
			// BoundedList.EntriesEqual.
			return OnuPort.Equals(other.OnuPort) &&
				Flags.Equals(other.Flags) &&
				Rules.EntriesEqual(other.Rules);
		}
		#endregion

		#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			// Flags goes out as one byte, the same width that Unpack reads back.
			writer.Write((byte)Flags);
			// The count goes before the entries so that Unpack knows how many to read. With three
			// rules, the bytes are the port, flags, 3, then the three packed entries.
			writer.Write(RulesCount);
			for (int i = 0; i < Rules.Count; i++)
            {
                Rules[i].Pack(writer);
            }
		}

		public override void Unpack(BinaryReader reader)
		{
			try
            {
                // As in the request, the port is read into the existing PortLabel instance.
                OnuPort.Unpack(reader);
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("OnuPort");
			}
			try
            {
                // The byte read is cast to the enum without any check against the defined flags.
                Flags = (OnuGlobalRulesFlags)reader.ReadByte();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("Flags");
			}
			byte rulesCount = 0;
			try
            {
                rulesCount = reader.ReadByte();
			}
			catch (Exception)
			{ 
				throw new MessageUnpackException("RulesCount");
			}
			try
            {
                // Clearing first stops a reused response from keeping entries from an earlier
                // unpack. The loop then reads exactly rulesCount entries, so a count of 0 leaves
                // Rules empty.
                Rules.Clear();
                while (Rules.Count < rulesCount)
                {
                    OnuRuleEntry item = new OnuRuleEntry();
				    item.Unpack(reader);
                    Rules.Add(item);

                }
			}
			catch (MessageUnpackException ex)
			{ 
				// A MessageUnpackException from an entry is rewrapped, combining "Rules" with the
				// entry's own FailurePath so the reported location points into the list.
				throw new MessageUnpackException("Rules", ex.FailurePath) ;
			}
        }
        #endregion

        #region IHasByteLength implementation
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// The 8 bytes for the port, plus one byte each for flags and count, plus each entry's
			// own length. If two entries each report 6 bytes, the total is 8 + 1 + 1 + 12 = 22.
			length += 8;
			length++; // Flags
			length++; // RulesCount
			for (int i = 0; i < Rules.Count; i++)
                length += Rules[i].GetByteLength();
			return length;
		}
		#endregion
	}
    #endregion

	#region Response
	/// <summary>GetOnuRulesAdvancedResponse - Get ONU Rules, Advanced
	/// 
	/// Manage ONU rules</summary>
	public class GetOnuRulesAdvancedResponse : GetOnuRulesAdvancedResponseBase,
		IMessageResponse, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuRulesAdvancedResponse>
	{
		#region Constructors
		/// <summary>GetOnuRulesAdvancedResponse - Get ONU Rules, Advanced</summary>
		public GetOnuRulesAdvancedResponse() { }
		#endregion
		#region Implementation of IMessageResponse
		/// <summary>
		/// Same ID 182 as the request, so the two classes form one message pair.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 182; } }
		#endregion

		#region Object overrides
		public bool Equals(GetOnuRulesAdvancedResponse other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}
		#endregion
		
		#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
        #endregion

        #region IHasByteLength implementation
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
        #endregion
		
		#region Others
		/// <summary>
        /// Create a deep clone of this GetOnuRulesAdvancedResponse
        /// </summary>
        public GetOnuRulesAdvancedResponse Clone()
        {
            // The port is copied through PortLabel.Clone, the flags by value and the list through
            // its own Clone.
            GetOnuRulesAdvancedResponse retval = new GetOnuRulesAdvancedResponse();
            retval.OnuPort = this.OnuPort.Clone();
            retval.Flags = this.Flags;
            retval.Rules = this.Rules.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Turns a received rule set into a Set request with the same port, flags and rules; the
        /// descriptor registers it as the converter to message 183.
        /// </summary>
        public SetOnuRulesAdvancedRequest ToSetRequest()
        {
            SetOnuRulesAdvancedRequest retval = new SetOnuRulesAdvancedRequest();
            retval.OnuPort = this.OnuPort.Clone();
            retval.Flags = this.Flags;
            retval.Rules = this.Rules.Clone();
            return retval;
        }
        /// <summary>
        /// Makes the same copy into a Delete request, registered under message 184.
        /// </summary>
        public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
        {
            DeleteOnuRulesAdvancedRequest retval = new DeleteOnuRulesAdvancedRequest();
            retval.OnuPort = this.OnuPort.Clone();
            retval.Flags = this.Flags;
            retval.Rules = this.Rules.Clone();
            return retval;
        }
		#endregion
	}
	#endregion
}
