/*
 * Defines message 561, which asks for the static registration record of one logical link
 * identified by LinkMac, and the response that returns that record plus a one-byte
 * ProtectionState. The request type is built on the set response's base and the response type on
 * the set request's base. That lets ToSetResponse and ToSetRequest copy fields straight across.
 * TrySend wraps the exchange in a SendResult that checks the reply's LinkMac against the request,
 * and Send also throws on error. GetStaticLinkRegistrationDescriptor publishes metadata, field
 * descriptors and converters to message 562 for the framework.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// LinkMac is this request's only field as far as Clone and the descriptor show. It is both
	/// what is sent and the ID the reply must echo.
	/// </summary>
	public class GetStaticLinkRegistrationRequest : SetStaticLinkRegistrationResponseBase, IMessageRequest, IEquatable<GetStaticLinkRegistrationRequest>
	{
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply for a different LinkMac is rejected here in the constructor,
				// so TrySend callers see the mismatch as an exception too. Failed exchanges skip
				// the comparison.
				if(this.IsSuccess && !this.Request.LinkMac.Equals(this.Response.LinkMac))
				{
					throw new IDFieldMismatchException(
						string.Format("ID field mismatch! LinkMac value was {0}, is now {1}",
							this.Request.LinkMac, this.Response.LinkMac));
				}
				
			}

			/// <summary>
			/// Both casts rely on the TrySend overloads passing this request and a new
			/// GetStaticLinkRegistrationResponse to Send.
			/// </summary>
			public new GetStaticLinkRegistrationRequest Request { get { return (GetStaticLinkRegistrationRequest)base.Request; } }
			public new GetStaticLinkRegistrationResponse Response { get { return (GetStaticLinkRegistrationResponse)base.Response; } }
		}
		
		public GetStaticLinkRegistrationRequest()
			:base()
		{}
		
		public GetStaticLinkRegistrationRequest(MacAddress linkMac)
			:this()
		{
			this.LinkMac = linkMac;
		}
		
		#region IMessagePart implementation
		
		ushort IMessagePart.MessageID { get { return 561; } }
		
		#endregion
		
		/// <summary>
		/// Each overload passes a new response object, so nothing carries over from an earlier
		/// exchange. The three TrySend overloads differ only in how the timeout reaches Send.
		/// </summary>
		public GetStaticLinkRegistrationRequest.SendResult TrySend(OltCommunication olt)
		{
			return
				new GetStaticLinkRegistrationRequest.SendResult(
					olt.Send(this, new GetStaticLinkRegistrationResponse())
				);
		}
		
		/// <summary>
		/// TrySend followed by ThrowErrorExceptions, so a returned result is one that passed both
		/// the ID check and the error check.
		/// </summary>
		public GetStaticLinkRegistrationRequest.SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public GetStaticLinkRegistrationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return
				new GetStaticLinkRegistrationRequest.SendResult(
					olt.Send(this, new GetStaticLinkRegistrationResponse(), timeout)
				);
		}
		
		public GetStaticLinkRegistrationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public GetStaticLinkRegistrationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return
				new GetStaticLinkRegistrationRequest.SendResult(
					olt.Send(this, new GetStaticLinkRegistrationResponse(), timeoutMs)
				);
		}
		
		public GetStaticLinkRegistrationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		#region IEquatable implementation
		/// <summary>
		/// A null argument gives false; otherwise only the base fields decide equality.
		/// </summary>
		public bool Equals(GetStaticLinkRegistrationRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int __newLenCalc = base.GetByteLength();
			return __newLenCalc;
		}
		
		/// <summary>
		/// Only LinkMac is copied, matching the request fields the descriptor lists, and it is
		/// cloned so the copy does not share it.
		/// </summary>
		public GetStaticLinkRegistrationRequest Clone()
		{
			var r = new GetStaticLinkRegistrationRequest();
			r.LinkMac = this.LinkMac.Clone();
			return r;
		}
		                                   
		#region ICloneable implementation
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Returns a set response equivalent to this request.
		/// </summary>
		public SetStaticLinkRegistrationResponse ToSetResponse()
		{
			// The set response gets just the LinkMac ID field, cloned, since that is all this
			// request holds.
			var r = new SetStaticLinkRegistrationResponse();
			r.LinkMac = this.LinkMac.Clone();
			return r;
		}
	}
	public class GetStaticLinkRegistrationResponse : SetStaticLinkRegistrationRequestBase, IMessageResponse, IEquatable<GetStaticLinkRegistrationResponse>
	{
		/// <summary>
		/// ProtectionState is not part of the inherited base, so Pack, Unpack, GetByteLength,
		/// Equals and Clone each handle it explicitly.
		/// </summary>
		StaticRegistrationProtectionState protectionState;
		public GetStaticLinkRegistrationResponse()
			:base()
		{
			// Standby is the value until Unpack or a caller assigns another state.
			this.protectionState = StaticRegistrationProtectionState.Standby;
		}
		
		/// <summary>
		/// Protection state of the link
		/// </summary>
		public StaticRegistrationProtectionState ProtectionState {
			get
			{
				return protectionState;
			}
			set
			{
				// Assigning the current value returns early, so PropertyChanged fires only on a
				// real change.
				if(value == this.ProtectionState) return;
				protectionState=value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProtectionState"));
			}
		}
		
		#region IMessagePart implementation
		ushort IMessagePart.MessageID { get { return 561; } }
		#endregion
		
		#region IEquatable implementation
		public bool Equals(GetStaticLinkRegistrationResponse other)
		{
			if (other == null) return false;
			// The base fields and ProtectionState must all match; two responses with the same
			// registration but different states are unequal.
			return base.Equals(other)
				&& this.ProtectionState.Equals(other.ProtectionState);
		}
		#endregion
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			// ProtectionState goes on the wire as a single byte after all base fields, which is
			// why GetByteLength adds 1.
			writer.Write((byte)this.ProtectionState);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
			// Any read failure, such as a stream ending before this byte, becomes a
			// MessageUnpackException naming ProtectionState. The enum cast does not check the byte
			// against defined values, so an unknown code is stored as is.
			try
			{
				this.ProtectionState = (StaticRegistrationProtectionState)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("ProtectionState");
			}
		}
		
		public override int GetByteLength()
		{
			int __newLenCalc = base.GetByteLength();
			// One byte for ProtectionState on top of the base length; this must stay in step with
			// Pack and Unpack.
			__newLenCalc += 1;
			return __newLenCalc;
		}
		
		public GetStaticLinkRegistrationResponse Clone()
		{
			// Copies every base field plus ProtectionState. LinkMac, BaseOnuMac and Oui are cloned
			// and the rest assigned. A field added to the base is not copied unless it is added
			// here and in ToSetRequest.
			var r = new GetStaticLinkRegistrationResponse();
			r.LinkMac = this.LinkMac.Clone();
			r.BaseOnuMac = this.BaseOnuMac.Clone();
			r.Oui = this.Oui.Clone();
			r.ProductCode = this.ProductCode;
			r.ProductVersion = this.ProductVersion;
			r.LlidAssigned = this.LlidAssigned;
			r.Rtt = this.Rtt;
			r.DownstreamOltEponPort = this.DownstreamOltEponPort;
			r.UpstreamOltEponPort = this.UpstreamOltEponPort;
			r.ProtectionOpts = this.ProtectionOpts;
			r.VendorType = this.VendorType;
			r.ReportingFormats = this.ReportingFormats;
			r.PendingGrantsLimit = this.PendingGrantsLimit;
			r.MiroRaVersion = this.MiroRaVersion;
			r.ProtectionState = this.ProtectionState;
			return r;
		}
		                                   
		#region ICloneable implementation
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Returns a set request equivalent to this response.
		/// </summary>
		public SetStaticLinkRegistrationRequest ToSetRequest()
		{
			// ProtectionState is dropped because the set request type has no such field; every
			// other field is copied as in Clone.
			var r = new SetStaticLinkRegistrationRequest();
			r.LinkMac = this.LinkMac.Clone();
			r.BaseOnuMac = this.BaseOnuMac.Clone();
			r.Oui = this.Oui.Clone();
			r.ProductCode = this.ProductCode;
			r.ProductVersion = this.ProductVersion;
			r.LlidAssigned = this.LlidAssigned;
			r.Rtt = this.Rtt;
			r.DownstreamOltEponPort = this.DownstreamOltEponPort;
			r.UpstreamOltEponPort = this.UpstreamOltEponPort;
			r.ProtectionOpts = this.ProtectionOpts;
			r.VendorType = this.VendorType;
			r.ReportingFormats = this.ReportingFormats;
			r.PendingGrantsLimit = this.PendingGrantsLimit;
			r.MiroRaVersion = this.MiroRaVersion;
			return r;
		}
	}
	
	/// <summary>
	/// Registers message 561 with the framework, naming both message classes, the display text and
	/// the protection switching category.
	/// </summary>
	internal class GetStaticLinkRegistrationDescriptor : MessageDescriptor
	{
		public GetStaticLinkRegistrationDescriptor()
			: base(typeof(GetStaticLinkRegistrationRequest), typeof(GetStaticLinkRegistrationResponse), 561, "GetStaticLinkRegistration", "Get Static Link Registration", "Manage static logical link registration", Categories.ProtectionSwitching)
		{
		}
		
		#region MessageConverters
		/// <summary>
		/// Offers one conversion of a request into a message 562 set response via ToSetResponse. A
		/// new array is built on every access of the property.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				var r = new IMessageConverter[]
				{
					new MessageConverter<GetStaticLinkRegistrationRequest, SetStaticLinkRegistrationResponse>(
						"Set Static Link Registration Response", 562,
						delegate(GetStaticLinkRegistrationRequest source)
						{
							return source.ToSetResponse();
						}
					)
				};
				return r;
			}
		}
		
		/// <summary>
		/// Offers one conversion of a response into a message 562 set request via ToSetRequest, so
		/// a read record can be sent back as a set.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				var r = new IMessageConverter[]
				{
					new MessageConverter<GetStaticLinkRegistrationResponse, SetStaticLinkRegistrationRequest>(
						"Set Static Link Registration Request", 562,
						delegate(GetStaticLinkRegistrationResponse source)
						{
							return source.ToSetRequest();
						}
					)
				};
				return r;
			}
		}
		#endregion
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// ProtectionState is listed first here, while GetResponseFields lists it last, after
			// the base fields.
			return new IFieldDescriptor[] {new GetStaticLinkRegistration_Response_ProtectionStateFieldDescriptor(), new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(), new SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor(), new SetStaticLinkRegistration_Request_OuiFieldDescriptor(), new SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor(), new SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor(), new SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor(), new SetStaticLinkRegistration_Request_RttFieldDescriptor(), new SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor(), new SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor(), new SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor(), new SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor(), new SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor(), new SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor(), new SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor()};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// LinkMac alone identifies a record; SendResult checks the same field.
			return new IFieldDescriptor[] {new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor()};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// A request carries only the LinkMac ID field.
			return new IFieldDescriptor[] {new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor()};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Every field the response holds, with ProtectionState after the base fields as in
			// Pack.
			return new IFieldDescriptor[] {new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(), new SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor(), new SetStaticLinkRegistration_Request_OuiFieldDescriptor(), new SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor(), new SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor(), new SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor(), new SetStaticLinkRegistration_Request_RttFieldDescriptor(), new SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor(), new SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor(), new SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor(), new SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor(), new SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor(), new SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor(), new SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor(), new GetStaticLinkRegistration_Response_ProtectionStateFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// Exposes ProtectionState to the framework. SetValue goes through the property setter, so an
	/// unchanged value raises no PropertyChanged.
	/// </summary>
	internal class GetStaticLinkRegistration_Response_ProtectionStateFieldDescriptor : FieldDescriptor<StaticRegistrationProtectionState, GetStaticLinkRegistrationResponse>
	{
		public GetStaticLinkRegistration_Response_ProtectionStateFieldDescriptor()
			: base("ProtectionState", "Protection State", "Protection state of the link")
		{
		}
		
		/// <summary>
		/// Retrieves the value from the message
		/// </summary>
		public override StaticRegistrationProtectionState GetValue(GetStaticLinkRegistrationResponse parent)
		{
			return parent.ProtectionState;
		}
		
		/// <summary>
		/// Sets the value on this message.
		/// </summary>
		public override void SetValue(GetStaticLinkRegistrationResponse parent, StaticRegistrationProtectionState value)
		{
			parent.ProtectionState = value;
		}
	}
}
