namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	
	
	/// <summary>
	/// Response for Get ONU Information (Legacy).
	/// </summary>
	public class GetOnuInformationLegacyResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOnuInformationLegacyResponse>
	{
		/// <summary>
		/// Both fields are filled by the constructor and the setters reject null, so Pack, Unpack
		/// and Equals can use them without null checks.
		/// </summary>
		private MacAddress linkMac;
		private LegacyLinkInformationBase info;
		
		/// <summary>
		/// Initializes a new instance of the GetOnuInformationLegacyResponse class
		/// </summary>
		public GetOnuInformationLegacyResponse()
		{
			this.linkMac = new MacAddress();
			this.info = new LegacyLinkInformationBase();
		}
		
		/// <summary>
		/// ONU to gather information about
		/// </summary>
		public MacAddress LinkMac
		{
			get
			{
				return this.linkMac;
			}
			set
			{
				if ((value == this.LinkMac))
				{
					return;
				}
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		/// <summary>
		/// ONU/link information
		/// </summary>
		public LegacyLinkInformationBase Info
		{
			get
			{
				return this.info;
			}
			set
			{
				if ((value == this.Info))
				{
					return;
				}
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				// This must equal the request's MessageID of 19 and the descriptor's 19.
				return 19;
			}
		}
		
		/// <summary>
		/// Provides a strongly-typed means of comparing a GetOnuInformationLegacyResponse to another instance
		/// </summary>
		/// <param name="other">
		/// The message to compare to.  Potentially null.
		/// </param>
		/// <returns>
		/// True if other is the same as the current parameters, false otherwise.
		/// </returns>
		public bool Equals(GetOnuInformationLegacyResponse other)
		{
			if ((other == null))
			{
				return false;
			}
			return (this.LinkMac.Equals(other.LinkMac) && this.Info.Equals(other.Info));
		}
		
		/// <summary>
		/// Packs the parameters of a GetOnuInformationLegacyResponse into a stream
		/// </summary>
		/// <param name="writer">
		/// Stream to serialize into
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
			// The order is fixed: 6 address bytes, then Info. Unpack reads the fields in the same
			// order.
			this.Info.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks the parameters of a GetOnuInformationLegacyResponse from a stream
		/// </summary>
		/// <param name="reader">
		/// Stream to deserialize from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpack fills the existing MacAddress object in place and does not replace it.
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure while reading the address becomes a MessageUnpackException naming
				// "LinkMac".
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("LinkMac");
			}
			try
			{
				Info.Unpack(reader);
			}
			catch (Ixnedex.Host.MessageFramework.MessageUnpackException exception)
			{
				// Only unpack failures are wrapped. "Info" is put in front of the inner
				// FailurePath so the failing nested field can be traced, and other exceptions pass
				// through unchanged.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Info", exception.FailurePath);
			}
		}
		
		/// <summary>
		/// Gets the length in bytes of the packed GetOnuInformationLegacyResponse.
		/// </summary>
		/// <returns>
		/// Length in bytes, number of bytes required when this GetOnuInformationLegacyResponse is serialized
		/// </returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// The length is 6 for the address plus whatever Info reports. For example, if Info
			// takes 20 bytes, the total is 26.
			length = (length + 6);
			// fixed length field
			length = (length + this.Info.GetByteLength());
			// composite message
			return length;
		}
		
		/// <summary>
		/// Returns a deep copy of this GetOnuInformationLegacyResponse.
		/// </summary>
		/// <returns>
		/// A deep copy of this GetOnuInformationLegacyResponse.
		/// </returns>
		public GetOnuInformationLegacyResponse Clone()
		{
			GetOnuInformationLegacyResponse clonedResponse = new GetOnuInformationLegacyResponse();
			clonedResponse.LinkMac = this.LinkMac.Clone();
			clonedResponse.Info = this.Info.Clone();
			return clonedResponse;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
	}
	
	/// <summary>
	/// This ties message 19 to its request and response types. It has no converters because no
	/// matching set message is registered.
	/// </summary>
	internal class GetOnuInformationLegacyDescriptor : MessageDescriptor
	{
		
		public GetOnuInformationLegacyDescriptor() : 
				base(typeof(GetOnuInformationLegacyRequest), typeof(GetOnuInformationLegacyResponse), 19, "GetOnuInformationLegacy", "Get ONU Information (Legacy)", @"Gathers information about an ONU/Logical Link", Categories.OnuManagement)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor(),
					new GetOnuInformationLegacy_Response_InfoFieldDescriptor()};
		}
		
		/// <summary>
		/// LinkMac is the ID field, so it must match between request and reply. SendResult checks
		/// this.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor(),
					new GetOnuInformationLegacy_Response_InfoFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// One descriptor serves both the request and the response, because LinkMac appears in both.
	/// </summary>
	internal class GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuInformationLegacyRequest, GetOnuInformationLegacyResponse>
	{
		
		public GetOnuInformationLegacy_IDField_LinkMacFieldDescriptor() : 
				base("LinkMac", "Link MAC", "ONU to gather information about")
		{
		}
		
		public override MacAddress GetValue(GetOnuInformationLegacyRequest parent)
		{
return parent.LinkMac;		}
		
		public override void SetValue(GetOnuInformationLegacyRequest parent, MacAddress value)
		{
parent.LinkMac = value;		}
		
		public override MacAddress GetValue(GetOnuInformationLegacyResponse parent)
		{
return parent.LinkMac;		}
		
		public override void SetValue(GetOnuInformationLegacyResponse parent, MacAddress value)
		{
parent.LinkMac = value;		}
	}
	
	internal class GetOnuInformationLegacy_Response_InfoFieldDescriptor : FieldDescriptor<LegacyLinkInformationBase, GetOnuInformationLegacyResponse>
	{
		
		public GetOnuInformationLegacy_Response_InfoFieldDescriptor() : 
				base("Info", "Info", "ONU/link information")
		{
		}
		
		public override LegacyLinkInformationBase GetValue(GetOnuInformationLegacyResponse parent)
		{
return parent.Info;		}
		
		public override void SetValue(GetOnuInformationLegacyResponse parent, LegacyLinkInformationBase value)
		{
parent.Info = value;		}
	}
}
