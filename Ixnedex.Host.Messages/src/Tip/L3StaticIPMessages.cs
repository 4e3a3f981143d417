using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request/response classes

	/// <summary>
	/// TIP V3.1 6.11.1
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetL3StaticIPRequest : SetL3StaticIPRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetL3StaticIPRequest>
	{
		#region Request message special

		/// <summary>
		/// Structure wrapping a send result which also stores request and response objects.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// When the send succeeds, the response must echo the request's Target MAC address, or
			/// the constructor throws IDFieldMismatchException.
			/// </summary>
			internal SendResult(SendMessageResponse result)
			:base(result)
			{
				// On failure the check is skipped, because no valid Response may exist to compare
				// against.
				if (IsSuccess)
				{
					// Verify fields which must match
					if (!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException("ID field mismatch! Target value was "+ Request.Target +", is now " + Response.Target);
					
				}
			}

			/// <summary>
			/// Gets the Request object, if available
			/// </summary>
			public new SetL3StaticIPRequest Request
			{
				// The cast holds because TrySend always passes this request object to the send
				// call.
				get { return (SetL3StaticIPRequest)base.Request; }
			}

			/// <summary>
			/// Gets the Response object, if available
			/// </summary>
			public new SetL3StaticIPResponse Response
			{
				// The cast holds because each TrySend overload supplies a new
				// SetL3StaticIPResponse as the object to fill.
				get { return (SetL3StaticIPResponse)base.Response; }
			}
		}

		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetL3StaticIPRequest()
		{
		}

		/// <summary>
		/// Constructor initializing all mandatory fields and setting default values for optional fields.
		/// </summary>
		public SetL3StaticIPRequest(MacAddress target, IpAddress ip, UInt16 vid)
		:this()
		{
			// Setting through the properties keeps the null checks on Target and Ip and raises
			// change notifications.
			Target = target;
			Ip = ip;
			Vid = vid;
		}
		#endregion
		#region Id
		
		/// <summary>
		/// Gets the Message ID (0xAC)
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			// Request and response share ID 172 (0xAC), matching the descriptor's 0x00AC; the
			// delete form uses 0x00AD.
			get { return (UInt16)172; }
		}
		#endregion

		#region Send request overloads

		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object per send keeps replies from separate sends apart.
			return new SendResult(olt.Send(this, new SetL3StaticIPResponse()));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			// Throws on error results; a Target mismatch already throws inside TrySend.
			SendResult response = TrySend(olt);
			response.ThrowErrorExceptions();
			return response;
		}
		
		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetL3StaticIPResponse(), timeout));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult response = TrySend(olt, timeout);
			response.ThrowErrorExceptions();
			return response;
		}
		
		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetL3StaticIPResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult response = TrySend(olt, timeoutMs);
			response.ThrowErrorExceptions();
			return response;
		}
		#endregion

		#region Equality implementation

		/// <summary>
		/// Compares another SetL3StaticIPRequest object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetL3StaticIPRequest other)
		{
			if (other == null)
				return false;
			// Compares Target, Ip and Vid through the base type.
			return base.Equals(other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack base
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base
			base.Unpack(reader);
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public override int GetByteLength()
		{
			// Get base length
			int retval = base.GetByteLength();
			// The request adds no fields, so its length is the 12 bytes the base reports.
			return retval;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public new SetL3StaticIPRequest Clone()
		{
			// Target and Ip are cloned so the copy shares no address objects with this one; Vid is
			// a value and is copied as is.
			SetL3StaticIPRequest clone = new SetL3StaticIPRequest();
			clone.Target = Target.Clone();
			clone.Ip = Ip.Clone();
			clone.Vid = Vid;
			return clone;
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Clones this message, and converts it to a DeleteL3StaticIPRequest.
		/// </summary>
		/// <returns>The converted message.</returns>
		public DeleteL3StaticIPRequest ToDeleteRequest()
		{
			// The delete request receives the same Target, Ip and Vid, so it names exactly the
			// entry this request would add.
			DeleteL3StaticIPRequest retVal = new DeleteL3StaticIPRequest();
			retVal.Target = Target.Clone();
			retVal.Ip = Ip.Clone();
			retVal.Vid = Vid;
			return retVal;
		}
		#endregion
	}

	/// <summary>
	/// TIP V3.1 6.11.1
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetL3StaticIPRequestBase : PackableNotifyBase, IEquatable<SetL3StaticIPRequestBase>
	{
		#region Fields

		/// <summary>
		/// Target and Ip are never null after construction: the constructor creates defaults and
		/// the setters reject null.
		/// </summary>
		private MacAddress target;
		private IpAddress ip;
		private UInt16 vid;
		#endregion

		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetL3StaticIPRequestBase()
		{
			this.target = new MacAddress();
			this.ip = new IpAddress();
			// A VLAN ID of 0 is the default until a caller sets one.
			this.vid = 0;
		}
		
		/// <summary>
		/// Constructor initializing all mandatory fields and setting default values for optional fields.
		/// </summary>
		public SetL3StaticIPRequestBase(MacAddress target, IpAddress ip, UInt16 vid)
		:this()
		{
			Target = target;
			Ip = ip;
			Vid = vid;
		}

		#region General properties

		/// <summary>
		/// Gets or sets the MAC address of the logical link to set.
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				// The same reference returns early without a notification; the null check comes
				// afterwards, so setting null over a null field is never reached, because the
				// field is never null.
				if (value == target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Gets or sets the static IP address to set.
		/// </summary>
		public IpAddress Ip
		{
			get { return ip; }
			set
			{
				if (value == ip)
					return;
				if (value == null)
					throw new ArgumentNullException();
				ip = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
			}
		}
		
		/// <summary>
		/// Gets or sets the network VLAN ID.
		/// </summary>
		public UInt16 Vid
		{
			get { return vid; }
			set
			{
				// Vid is a value type, so this compares values, and no notification fires when the
				// value is unchanged.
				if (value == vid)
					return;
				vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}
		#endregion
		#region Equality implementation

		/// <summary>
		/// Compares another SetL3StaticIPRequestBase object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetL3StaticIPRequestBase other)
		{
			if (other == null)
				return false;
			// Ip is cast to object so the comparison goes through the virtual Equals, and value
			// equality applies when IpAddress overrides it.
			return Target.Equals(other.Target) && ((object)Ip).Equals(other.Ip) && Vid.Equals(other.Vid);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field: target
			Target.Pack(writer);
			// Field: ip
			Ip.Pack(writer);
			// Field: vid
			writer.Write(Vid);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Field: target
			try{Target.Unpack(reader);}catch (Exception){throw new MessageUnpackException("Target");}
			// Field: ip
			try{Ip.Unpack(reader);}catch (Exception){throw new MessageUnpackException("Ip");}
			// Field: vid
			try{Vid = reader.ReadUInt16();}catch (Exception){throw new MessageUnpackException("Vid");}
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public virtual int GetByteLength()
		{
			// The total is 6 for the MAC, 4 for the IPv4 address and 2 for the VID, which makes 12
			// bytes.
			int retval = 0;
			// Static byte length fields
			// target
			retval += 6;
			// ip
			retval += 4;
			// vid
			retval += 2;
			return retval;
		}
		#endregion
	}

	/// <summary>
	/// TIP V3.1 6.11.2
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetL3StaticIPResponse : SetL3StaticIPResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetL3StaticIPResponse>
	{
		#region Id
		
		/// <summary>
		/// Gets the Message ID (0xAC)
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return (UInt16)172; }
		}
		#endregion


		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetL3StaticIPResponse()
		{
		}
		

		#region Equality implementation

		/// <summary>
		/// Compares another SetL3StaticIPResponse object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetL3StaticIPResponse other)
		{
			if (other == null)
				return false;
			return base.Equals(other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack base
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base
			base.Unpack(reader);
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public override int GetByteLength()
		{
			// Get base length
			int retval = base.GetByteLength();
			return retval;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public new SetL3StaticIPResponse Clone()
		{
			SetL3StaticIPResponse clone = new SetL3StaticIPResponse();
			// Only Target is copied, because the response carries only the ID field.
			clone.Target = Target.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		
		/// <summary>
		/// Clones this message, and converts it to a DeleteL3StaticIPResponse.
		/// </summary>
		/// <returns>The converted message.</returns>
		public DeleteL3StaticIPResponse ToDeleteResponse()
		{
			DeleteL3StaticIPResponse retVal = new DeleteL3StaticIPResponse();
			// The delete response gets a cloned Target, so the two objects share no address.
			retVal.Target = Target.Clone();
			return retVal;
		}

		#endregion
	}

	/// <summary>
	/// TIP V3.1 6.11.2
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetL3StaticIPResponseBase : PackableNotifyBase, IEquatable<SetL3StaticIPResponseBase>
	{
		#region Fields

		/// <summary>
		/// Never null after construction, because the constructor creates a default and the setter
		/// rejects null.
		/// </summary>
		private MacAddress target;
		#endregion

		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetL3StaticIPResponseBase()
		{
			this.target = new MacAddress();
		}
		
		/// <summary>
		/// Constructor initializing all mandatory fields and setting default values for optional fields.
		/// </summary>
		public SetL3StaticIPResponseBase(MacAddress target)
		:this()
		{
			Target = target;
		}

		#region General properties

		/// <summary>
		/// Gets or sets the MAC address of the logical link to set.
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				if (value == target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		#endregion
		#region Equality implementation

		/// <summary>
		/// Compares another SetL3StaticIPResponseBase object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetL3StaticIPResponseBase other)
		{
			if (other == null)
				return false;
			// Target is the only field compared, because it is the only field this type holds.
			return Target.Equals(other.Target);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field: target
			Target.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Field: target
			try{Target.Unpack(reader);}catch (Exception){throw new MessageUnpackException("Target");}
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public virtual int GetByteLength()
		{
			// The response body is the 6-byte MAC alone.
			int retval = 0;
			// Static byte length fields
			// target
			retval += 6;
			return retval;
		}
		#endregion
	}
	#endregion

	#region Descriptor class
	/// <summary>
	/// Message descriptor for SetL3StaticIPRequest.
	/// </summary>
	internal class SetL3StaticIPDescriptor: MessageDescriptor
	{
		/// <summary>
		/// Creates a new descriptor instance.
		/// </summary>
		public SetL3StaticIPDescriptor():base(
			typeof(SetL3StaticIPRequest),
			typeof(SetL3StaticIPResponse),
			0x00AC, "SetL3StaticIP", 
			"L3 Set Static IP", "Add/delete OLT L3 static IP addresses",
			Categories.Layer3)
		{
		}
		#region Converters

		/// <summary>
		/// Gets a list of supported request converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				// The converter turns a set request into the matching delete request, whose ID is
				// 0x00AD.
				return new IMessageConverter[]{
					new MessageConverter<SetL3StaticIPRequest, DeleteL3StaticIPRequest>(
						"L3 Delete Static IP Request",
						0x00AD,
						ToDeleteRequest),
				};
			} 
		}
		
		/// <summary>
		/// Gets a list of supported response converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]{
					new MessageConverter<SetL3StaticIPResponse, DeleteL3StaticIPResponse>(
						"L3 Delete Static IP Response",
						0x00AD,
						ToDeleteResponse),
				};
			} 
		}
		
		/// <summary>
		/// Converts SetL3StaticIPRequest to a DeleteL3StaticIPRequest
		/// </summary>
		private static DeleteL3StaticIPRequest ToDeleteRequest(SetL3StaticIPRequest source)
		{
			return source.ToDeleteRequest();
		}
		
		/// <summary>
		/// Converts SetL3StaticIPResponse to a DeleteL3StaticIPResponse
		/// </summary>
		private static DeleteL3StaticIPResponse ToDeleteResponse(SetL3StaticIPResponse source)
		{
			return source.ToDeleteResponse();
		}
		#endregion
		#region Fields
		
		/// <summary>
		/// Gets all fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Fields are listed in wire order: Target, then Ip, then Vid.
			return new IFieldDescriptor[]
			{
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
				new SetL3StaticIP_Request_IpFieldDescriptor(),
				new SetL3StaticIP_Request_VidFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all ID fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all request fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
				new SetL3StaticIP_Request_IpFieldDescriptor(),
				new SetL3StaticIP_Request_VidFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all response fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only Target, which is the ID field checked in SendResult.
			return new IFieldDescriptor[]
			{
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
			};
		}
		#endregion
	}
	#endregion


	/// <summary>
	/// MAC Address field descriptor.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	internal class SetL3StaticIP_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, SetL3StaticIPRequestBase, SetL3StaticIPResponseBase>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="SetL3StaticIP_IDField_TargetFieldDescriptor"/> instance.
		/// </summary>
		public SetL3StaticIP_IDField_TargetFieldDescriptor():base("Target", "Target", "Target OLT logical link")
		{
		}
		#endregion
		#region Field

		/// <summary>
		/// Gets a value from the specified parent.
		/// </summary>
		/// <param name="parent">Parent to get value from</param>
		/// <returns>Value</returns>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override MacAddress GetValue(SetL3StaticIPRequestBase parent)
		{
			// One descriptor serves both the request and response base types, because Target
			// exists on both.
			return parent.Target;
		}		
		
		/// <summary>
		/// Sets a value on the specified parent.
		/// </summary>
		/// <param name="parent">Parent to set value on</param>
		/// <param name="value">Value to set</param>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override void SetValue(SetL3StaticIPRequestBase parent, MacAddress value)
		{
			// This goes through the Target setter, so a null value throws ArgumentNullException.
			parent.Target = value;
		}		
		
		/// <summary>
		/// Gets a value from the specified parent.
		/// </summary>
		/// <param name="parent">Parent to get value from</param>
		/// <returns>Value</returns>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override MacAddress GetValue(SetL3StaticIPResponseBase parent)
		{
			return parent.Target;
		}		
		
		/// <summary>
		/// Sets a value on the specified parent.
		/// </summary>
		/// <param name="parent">Parent to set value on</param>
		/// <param name="value">Value to set</param>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override void SetValue(SetL3StaticIPResponseBase parent, MacAddress value)
		{
			// This goes through the response's Target setter, so a null value throws here too.
			parent.Target = value;
		}		
		#endregion
	}


	/// <summary>
	/// IP Address field descriptor.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	internal class SetL3StaticIP_Request_IpFieldDescriptor : FieldDescriptor<IpAddress, SetL3StaticIPRequestBase>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="SetL3StaticIP_Request_IpFieldDescriptor"/> instance.
		/// </summary>
		public SetL3StaticIP_Request_IpFieldDescriptor():base("Ip", "IP", "Static IP address")
		{
		}
		#endregion
		#region Field

		/// <summary>
		/// Gets a value from the specified parent.
		/// </summary>
		/// <param name="parent">Parent to get value from</param>
		/// <returns>Value</returns>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override IpAddress GetValue(SetL3StaticIPRequestBase parent)
		{
			return parent.Ip;
		}		
		
		/// <summary>
		/// Sets a value on the specified parent.
		/// </summary>
		/// <param name="parent">Parent to set value on</param>
		/// <param name="value">Value to set</param>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override void SetValue(SetL3StaticIPRequestBase parent, IpAddress value)
		{
			// This goes through the Ip setter, so null throws ArgumentNullException.
			parent.Ip = value;
		}		
		#endregion
	}


	/// <summary>
	/// UInt16 field descriptor.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	internal class SetL3StaticIP_Request_VidFieldDescriptor : FieldDescriptor<UInt16, SetL3StaticIPRequestBase>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="SetL3StaticIP_Request_VidFieldDescriptor"/> instance.
		/// </summary>
		public SetL3StaticIP_Request_VidFieldDescriptor():base("Vid", "Vid", "Network VLAN ID")
		{
		}
		#endregion
		#region Field

		/// <summary>
		/// Gets a value from the specified parent.
		/// </summary>
		/// <param name="parent">Parent to get value from</param>
		/// <returns>Value</returns>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override UInt16 GetValue(SetL3StaticIPRequestBase parent)
		{
			return parent.Vid;
		}		
		
		/// <summary>
		/// Sets a value on the specified parent.
		/// </summary>
		/// <param name="parent">Parent to set value on</param>
		/// <param name="value">Value to set</param>
		/// <exception cref="InvalidCastException">If the cast from object fails</exception>
		public override void SetValue(SetL3StaticIPRequestBase parent, UInt16 value)
		{
			// Any UInt16 value is accepted, and no range check is made here.
			parent.Vid = value;
		}		
		#endregion
	}
}
