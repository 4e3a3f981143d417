/*
 * Defines message 147, which carries a single ONU MAC address, as a request and a matching
 * response. It also defines the descriptors that expose that field to the message framework, and a
 * persistent helper that keeps the MAC between sends. A caller fills OnuMac on a request and calls
 * TrySend or Send with an OltCommunication. The SendResult built from the reply checks that a
 * successful response echoes the same MAC. The MAC is the whole payload, six bytes, so Pack,
 * Unpack and GetByteLength have to stay in step.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request half of message 147; its only field is also its ID field, so a reply naming a
	/// different ONU is rejected by SendResult.
	/// </summary>
	public class DisableOnuUserTrafficRequest : PackableNotifyBase, IMessageRequest, IEquatable<DisableOnuUserTrafficRequest>
	{
		/// <summary>
		/// Implemented explicitly, so the ID is reachable only through IMessagePart; the response
		/// and the descriptor use the same 147.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 147; } }

		private MacAddress onuMac;
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// An unchanged value returns before the null check and raises no PropertyChanged;
				// a null value throws, so OnuMac is never null once constructed.
				if(value == this.OnuMac) return;
				if(value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		public DisableOnuUserTrafficRequest()
		{
			// Starts from a default MacAddress so Pack, Unpack and Equals can use OnuMac without
			// null checks.
			onuMac = new MacAddress();
		}
		
		public DisableOnuUserTrafficRequest(MacAddress onuMac) : this()
		{
			// Goes through the setter, so a null argument throws ArgumentNullException after
			// this() has set the default.
			this.OnuMac = onuMac;
		}
		
		
		/// <summary>
		/// Typed wrapper over the framework's send result; constructing it validates the reply.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful reply is compared; a MAC differing from the request's throws
				// IDFieldMismatchException from this constructor, so even TrySend can throw.
				if(IsSuccess)
				{
					if(!this.Request.OnuMac.Equals(this.Response.OnuMac))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
				}
			}

			public new DisableOnuUserTrafficRequest Request { get { return (DisableOnuUserTrafficRequest)base.Request; } }
			public new DisableOnuUserTrafficResponse Response { get { return (DisableOnuUserTrafficResponse)base.Response; } }
		}

		/// <summary>
		/// Hands the request and a new empty response to olt.Send and wraps the outcome; recorded
		/// errors stay in the result for the caller to inspect.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse()));
		}
		
		/// <summary>
		/// Same send as TrySend, then ThrowErrorExceptions turns any error recorded in the result
		/// into an exception.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The TimeSpan and millisecond overloads differ only in the timeout passed on to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DisableOnuUserTrafficResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Compares only OnuMac; a null other gives false.
		/// </summary>
		public bool Equals(DisableOnuUserTrafficRequest other)
		{
			if(other == null) return false;
			if(!this.OnuMac.Equals(other.OnuMac)) return false;
			return true;
		}

		/// <summary>
		/// The MAC is the entire payload; GetByteLength must agree with what is written here.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing MacAddress in place, so no PropertyChanged is raised; any
			// failure is rethrown as MessageUnpackException naming OnuMac.
			try { OnuMac.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuMac"); }
		}

		/// <summary>
		/// Fixed size: 0 + 6 bytes for the MAC gives 6, matching Pack.
		/// </summary>
		public virtual int GetByteLength()
		{
			int totalLength = 0;
			totalLength += 6;
			return totalLength;
		}

		public DisableOnuUserTrafficRequest Clone()
		{
			DisableOnuUserTrafficRequest clone = new DisableOnuUserTrafficRequest();
			// The MAC is cloned so the copy does not share a MacAddress object, which Unpack
			// mutates in place, with this request.
			clone.OnuMac = this.OnuMac.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
	}
	
	
	
	
	
	/// <summary>
	/// Reply half of message 147, mirroring the request field for field so SendResult can compare
	/// the MAC.
	/// </summary>
	public class DisableOnuUserTrafficResponse : PackableNotifyBase, IMessageResponse, IEquatable<DisableOnuUserTrafficResponse>
	{
		ushort IMessagePart.MessageID { get { return 147; } }

		private MacAddress onuMac;
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				if(value == this.OnuMac) return;
				if(value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		public DisableOnuUserTrafficResponse()
		{
			onuMac = new MacAddress();
		}
		
		
		public bool Equals(DisableOnuUserTrafficResponse other)
		{
			if(other == null) return false;
			if(!this.OnuMac.Equals(other.OnuMac)) return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try { OnuMac.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuMac"); }
		}

		/// <summary>
		/// Same 6 bytes as the request, since both carry only the MAC.
		/// </summary>
		public virtual int GetByteLength()
		{
			int totalLength = 0;
			totalLength += 6;
			return totalLength;
		}

		public DisableOnuUserTrafficResponse Clone()
		{
			DisableOnuUserTrafficResponse clone = new DisableOnuUserTrafficResponse();
			clone.OnuMac = this.OnuMac.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
	}

	
	
	
	
	
	
	/// <summary>
	/// Registers the request and response types under ID 147 with display names and the
	/// OnuManagement category.
	/// </summary>
	internal class DisableOnuUserTrafficDescriptor : MessageDescriptor
	{
		public DisableOnuUserTrafficDescriptor()
			:base(typeof(DisableOnuUserTrafficRequest), typeof(DisableOnuUserTrafficResponse),
			147, "DisableOnuUserTraffic","Disable ONU User Traffic","Disallow user traffic for an ONU",
			Version1.Categories.OnuManagement)
		{
		}

		/// <summary>
		/// No converters are supplied in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { /* no converters */ }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { /* no converters */ }; } }
		/// <summary>
		/// OnuMac is the only field and appears in every list, including the ID fields; each call
		/// returns new descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() }; }
	}



	/// <summary>
	/// Lets the framework read and write OnuMac on either message; SetValue goes through the
	/// property setter, so null is rejected and a change raises PropertyChanged.
	/// </summary>
	internal class DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, DisableOnuUserTrafficRequest, DisableOnuUserTrafficResponse>
	{
		public DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() : base("OnuMac","ONU MAC","ONU to affect") { }
		public override MacAddress GetValue(DisableOnuUserTrafficRequest parent) { return parent.OnuMac; }
		public override void SetValue(DisableOnuUserTrafficRequest parent, MacAddress value) { parent.OnuMac = value; }
		public override MacAddress GetValue(DisableOnuUserTrafficResponse parent) { return parent.OnuMac; }
		public override void SetValue(DisableOnuUserTrafficResponse parent, MacAddress value) { parent.OnuMac = value; }
	}
}

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Keeps an OnuMac and an OLT connection between sends, building a new request for each send.
	/// </summary>
	public class DisableOnuUserTrafficUtil : PackableNotifyBase, IEquatable<DisableOnuUserTrafficUtil>
	{
		/// <summary>
		/// Null when built with the parameterless constructor; set it with
		/// ReInitializeOltConnection before TrySend, which passes it on to the request's TrySend,
		/// where olt.Send is called on it.
		/// </summary>
		private OltCommunication olt;
		
		private MacAddress onuMac;
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				if(value == this.OnuMac) return;
				if(value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		public DisableOnuUserTrafficUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			onuMac = new MacAddress();
		}
		
		public DisableOnuUserTrafficUtil()
			: this(null)
		{
		}
		
		
		/// <summary>
		/// Replaces the connection that later sends use; Clone copies whatever is set here.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Discards the result after throwing any recorded errors; the updated OnuMac is the only
		/// output.
		/// </summary>
		public void Send()
		{
			DisableOnuUserTrafficRequest.SendResult result = TrySend();
			result.ThrowErrorExceptions();
		}
		
		/// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException"/>
		public DisableOnuUserTrafficRequest.SendResult TrySend()
		{
			DisableOnuUserTrafficRequest message = new DisableOnuUserTrafficRequest();
			// The request shares this instance's MacAddress object rather than a copy.
			message.OnuMac = this.OnuMac;
			DisableOnuUserTrafficRequest.SendResult result = message.TrySend(olt);
			// Only a successful reply updates OnuMac; on failure the previous value stays.
			if(result.IsSuccess)
			{
				this.OnuMac = result.Response.OnuMac;
			}
			return result;
		}
		
		public DisableOnuUserTrafficUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own MAC copy.
			DisableOnuUserTrafficUtil clone = new DisableOnuUserTrafficUtil(olt);
			clone.OnuMac = this.OnuMac.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// The connection is ignored; only OnuMac is compared.
		/// </summary>
		public bool Equals(DisableOnuUserTrafficUtil other)
		{
			if(other == null) return false;
			if(!this.OnuMac.Equals(other.OnuMac)) return false;
			return true;
		}

		/// <summary>
		/// Only OnuMac is packed; the connection is not part of the packed form.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try { OnuMac.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuMac"); }
		}
	}
}
