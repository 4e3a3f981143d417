/*
 * Defines message 0x00E8, which asks for the capabilities of the ONU identified by a MAC address.
 * The request carries only that MAC; the response carries the MAC followed by a
 * TelbezoOnuCapabilitiesParams block. TrySend passes a new response to OltCommunication.Send, and
 * on success SendResult checks that the reply's MAC matches the request's.
 * GetTelbezoOnuCapabilitiesDescriptor ties both classes to the ID, names and Telbezo category. It
 * lists field descriptors that read and write the properties, with TargetMac as the identifying
 * field and Param as response-only.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;


//Xml Documentation Header
/// <summary>
/// OLT Message framework file
/// </summary>
namespace Ixnedex.Host.Messages.Version1
{
	#region Begin Section "Messages\Telbezo_Onu_Capabilities_Get.xml"
	/// <summary>Get ONU TELBEZO capabilities.</summary>
	public class GetTelbezoOnuCapabilitiesRequest : PackableNotifyBase, IMessageRequest, IBytePackable, ICloneable, IEquatable<GetTelbezoOnuCapabilitiesRequest>
	{
		/// <summary>
		/// A new MacAddress default keeps TargetMac non-null for Pack, Unpack and Clone.
		/// </summary>
		public GetTelbezoOnuCapabilitiesRequest()
		{
			targetMac = new MacAddress();
		}
		
		/// <summary>
		/// Assigns through the setter after the default constructor, so a null address throws
		/// ArgumentNullException.
		/// </summary>
		public GetTelbezoOnuCapabilitiesRequest(MacAddress targetMac) : this()
		{
			TargetMac = targetMac;
		}
		
		/// <summary>
		/// Target ONU's MAC address
		/// </summary>
		public MacAddress TargetMac
		{
			get { return targetMac; }
			set
			{
				// Reassigning the current address returns early and raises no PropertyChanged.
				if (value == (TargetMac)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				targetMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
			}
		}
		
		
		
		/// <summary>
		/// Request and response report the same ID 0x00E8, and the descriptor registers that number
		/// too.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 0x00E8; }
		}
		
		/// <summary>
		/// The new response object is handed to Send for the reply; SendResult's constructor can
		/// throw IDFieldMismatchException even here.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilitiesResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		/// <summary>Get ONU TELBEZO capabilities.</summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>Sent message object.</summary>
			public new GetTelbezoOnuCapabilitiesRequest Request
			{
				get { return (GetTelbezoOnuCapabilitiesRequest)base.Request; }
			}

			/// <summary>Received message object.</summary>
			public new GetTelbezoOnuCapabilitiesResponse Response
			{
				get { return (GetTelbezoOnuCapabilitiesResponse)base.Response; }
			}

			internal SendResult(SendMessageResponse result) : base(result)
			{
				// On success the reply must name the same ONU; a different TargetMac throws
				// IDFieldMismatchException with both addresses in the message. Failed exchanges
				// are returned without this check.
				if(IsSuccess){
					if(!Request.TargetMac.Equals(Response.TargetMac))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetMac value was {0}, is now {1}", Request.TargetMac, Response.TargetMac));
				}
			}
		}
		
		/// <summary>
		/// The timeout overloads mirror the plain pair, passing the TimeSpan or millisecond count
		/// straight to Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilitiesResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilitiesResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		
		/// <summary>
		/// Only TargetMac decides equality; null gives false.
		/// </summary>
		public bool Equals(GetTelbezoOnuCapabilitiesRequest other)
		{
			if (other == null)
				return false;
			
			return (
				TargetMac.Equals(other.TargetMac)
			);
		}
		
		/// <summary>Returns a deep copy of this object</summary>
		public GetTelbezoOnuCapabilitiesRequest Clone()
		{
			GetTelbezoOnuCapabilitiesRequest clone =  new GetTelbezoOnuCapabilitiesRequest();
			
			clone.TargetMac = TargetMac.Clone();
		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// The request body is just the MAC address.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Unlike Param in the response, any exception here is replaced by an unpack error
			// naming only TargetMac, so no inner failure path is carried over.
			try { TargetMac.Unpack(reader);}
			catch (Exception) { throw new MessageUnpackException("TargetMac"); }
		
		}
		
		
		/// <summary>
		/// Fixed 6 bytes for the MAC address.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
		
			result += 6;
		
			return result;
		}
		
		/// <summary>
		/// Internal storage for the "TargetMac" field.
		/// </summary>
		MacAddress targetMac;
	}
	
	
	/// <summary>Get ONU TELBEZO capabilities.</summary>
	public class GetTelbezoOnuCapabilitiesResponse : PackableNotifyBase, IMessageResponse, IBytePackable, ICloneable, IEquatable<GetTelbezoOnuCapabilitiesResponse>
	{
		/// <summary>
		/// Both fields start as empty objects so Unpack can fill them in place.
		/// </summary>
		public GetTelbezoOnuCapabilitiesResponse()
		{
			targetMac = new MacAddress();
			param = new TelbezoOnuCapabilitiesParams();
		}
		
		/// <summary>
		/// Target ONU's MAC address
		/// </summary>
		public MacAddress TargetMac
		{
			get { return targetMac; }
			set
			{
				if (value == (TargetMac)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				targetMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
			}
		}
		
		public TelbezoOnuCapabilitiesParams Param
		{
			get { return param; }
			set
			{
				// Same early return for the current value and the same null rejection as
				// TargetMac.
				if (value == (Param)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		
		
		
		UInt16 IMessagePart.MessageID
		{
			get { return 0x00E8; }
		}
		
		public bool Equals(GetTelbezoOnuCapabilitiesResponse other)
		{
			if (other == null)
				return false;
			
			return (
				TargetMac.Equals(other.TargetMac) &&
				Param.Equals(other.Param)
			);
		}
		
		/// <summary>Returns a deep copy of this object</summary>
		public GetTelbezoOnuCapabilitiesResponse Clone()
		{
			GetTelbezoOnuCapabilitiesResponse clone =  new GetTelbezoOnuCapabilitiesResponse();
			
			clone.TargetMac = TargetMac.Clone();
		
			clone.Param = Param.Clone();

		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// MAC first, then the capability block; Unpack reads them back in that order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
			Param.Pack(writer);
		}
		
		/// <summary>
		/// TargetMac errors collapse to that field name, while Param errors keep their inner
		/// FailurePath under Param.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { TargetMac.Unpack(reader);}
			catch (Exception) { throw new MessageUnpackException("TargetMac"); }

			try { Param.Unpack(reader);}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
		}
		
		
		/// <summary>
		/// 6 bytes of MAC plus 26 counted for Param gives a fixed 32.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
		
			result += 6;
		
			result += 26;
		
			return result;
		}
		
		/// <summary>
		/// Internal storage for the "TargetMac" field.
		/// </summary>
		MacAddress targetMac;
		/// <summary>
		/// Internal storage for the "Param" field.
		/// </summary>
		TelbezoOnuCapabilitiesParams param;
	}
	
	
	/// <summary>
	/// Describes message 0x00E8 through MessageDescriptor overrides, with no converters and with
	/// field lists built from the two field descriptors below.
	/// </summary>
	internal class GetTelbezoOnuCapabilitiesDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Ties both message classes to ID 0x00E8 and the Telbezo category.
		/// </summary>
		public GetTelbezoOnuCapabilitiesDescriptor() : base(
			typeof(GetTelbezoOnuCapabilitiesRequest),
			typeof(GetTelbezoOnuCapabilitiesResponse),
			0x00E8,
			"GetTelbezoOnuCapabilities",
			"Get Telbezo ONU Capabilities",
			"Get ONU TELBEZO capabilities",
			Categories.Telbezo
		)
		{ }
		
		/// <summary>
		/// No request converters are supplied; each access returns a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
			
				return new IMessageConverter[] {
				
				};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
			
				return new IMessageConverter[] {
				
				};
			}
		}
		
		/// <summary>
		/// Every field of the message, one descriptor each; new instances are created on each call.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				
				new GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor(),
				new GetTelbezoOnuCapabilities_Response_ParamFieldDescriptor(),
			
			};
		}
		
		/// <summary>
		/// TargetMac is the only ID field, matching the single check in SendResult.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor(),
			
			};
			
			
		}
		
		/// <summary>
		/// The request has only the ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor(),
			
			};
		}
		
		/// <summary>
		/// The response carries the ID field and Param.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor(),
				new GetTelbezoOnuCapabilities_Response_ParamFieldDescriptor(),
			
			};
		}
	}
	
	
	
	#region IDField / Request / Response Field definitions
	
	/// <summary>
	/// Bound to both message types, so the same field can be read or written on a request or a
	/// response. SetValue goes through the TargetMac setter, so null throws.
	/// </summary>
	internal class GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuCapabilitiesRequest, GetTelbezoOnuCapabilitiesResponse>
	{
		public GetTelbezoOnuCapabilities_IDField_TargetMacFieldDescriptor() : base(
			"TargetMac",
			"Target MAC",
			"Target ONU MAC address"
		)
		{ }
		
		//Request-based function overrides
		public override MacAddress GetValue(GetTelbezoOnuCapabilitiesRequest parent)
		{
			return parent.TargetMac;
		}
		
		public override void SetValue(GetTelbezoOnuCapabilitiesRequest parent, MacAddress value)
		{
			parent.TargetMac = value;
		}
		
		//Response-based function overrides
		public override MacAddress GetValue(GetTelbezoOnuCapabilitiesResponse parent)
		{
			return parent.TargetMac;
		}
		
		public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, MacAddress value)
		{
			parent.TargetMac = value;
		}
	}
	
	
	
	/// <summary>
	/// Bound only to the response type, since the request has no Param.
	/// </summary>
	internal class GetTelbezoOnuCapabilities_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoOnuCapabilitiesParams, GetTelbezoOnuCapabilitiesResponse>
	{
		public GetTelbezoOnuCapabilities_Response_ParamFieldDescriptor() : base(
			"Param",
			"Param",
			"ONU capabilities parameters"
		)
		{ }
		
		//Response-based function overrides
		public override TelbezoOnuCapabilitiesParams GetValue(GetTelbezoOnuCapabilitiesResponse parent)
		{
			return parent.Param;
		}
		
		/// <summary>
		/// Assigns through the Param setter: null throws, and the same value raises no change
		/// event.
		/// </summary>
		public override void SetValue(GetTelbezoOnuCapabilitiesResponse parent, TelbezoOnuCapabilitiesParams value)
		{
			parent.Param = value;
		}
	}
	
	
	#endregion
	#endregion //End Non-Locked Code Section
}
