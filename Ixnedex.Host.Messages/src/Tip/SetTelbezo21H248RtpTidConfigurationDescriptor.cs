/*
 * Describes message 614 to the message framework. The descriptor registers the request and
 * response types. One field-descriptor class per field gives typed get and set access to a request
 * property, and for TargetOnu to the response property as well. Each call to a field list builds
 * fresh descriptor instances. The request and all-fields lists name all six fields, while the ID
 * and response lists name only TargetOnu, the single field the response carries. Both converter
 * lists are empty, so this message has no conversions to any other message.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Registers the request/response pair under ID 614 in the Telbezo category, with no converters to
	/// other messages.
	/// </summary>
	internal class SetTelbezo21H248RtpTidConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes the request type, response type, ID 614, a name, two display strings and the
		/// category; 614 must agree with the MessageID that both message classes return.
		/// </summary>
		public SetTelbezo21H248RtpTidConfigurationDescriptor()
			: base(typeof(SetTelbezo21H248RtpTidConfigurationRequest), typeof(SetTelbezo21H248RtpTidConfigurationResponse),
				614,
				"SetTelbezo21H248RtpTidConfiguration",
				"Set TELBEZO 2.1 H248 RTP TID Configuration",
				"Set TELBEZO 2.1 H248 RTP TID Configuration",
				Categories.Telbezo)
		{
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Returns an empty array rather than null, so enumerating the request converters
				// simply yields nothing.
				return new IMessageConverter[] 
				{
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Empty for the same reason as RequestConverters: the response converts to no
				// other message.
				return new IMessageConverter[] 
				{
				};
			}
		}

		/// <summary>
		/// Lists the fields in the order Pack writes them, TargetOnu first and RtpTidLength last.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_NumRtpTidsFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_PrefixFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_DigitBeginFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_RtpTidModeFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_RtpTidLengthFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// TargetOnu is the only ID field; SendResult compares this same field between request and
		/// response after a successful send.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor(),
			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_NumRtpTidsFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_PrefixFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_DigitBeginFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_RtpTidModeFieldDescriptor(),
				new SetTelbezo21H248RtpTidConfiguration_Request_RtpTidLengthFieldDescriptor(),
			};
		}		
		
		/// <summary>
		/// Only TargetOnu is listed, because the response packs and unpacks nothing else.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor(),
			};
		}
		
	}
	
	/// <summary>
	/// Takes both the request and response type parameters because TargetOnu exists in both
	/// messages; every other field descriptor here takes only the request type.
	/// </summary>
	internal class SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, SetTelbezo21H248RtpTidConfigurationRequest, SetTelbezo21H248RtpTidConfigurationResponse>
	{
		public SetTelbezo21H248RtpTidConfiguration_IDField_TargetOnuFieldDescriptor()
			: base("TargetOnu", 
				"Target ONU", 
				"Target ONU MAC address")
		{}

		//access request
		public override Utilities.MacAddress GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.TargetOnu;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, Utilities.MacAddress value)
		{
			// Goes through the TargetOnu property setter, so a null value throws
			// ArgumentNullException and an unchanged value raises no change event.
			parent.TargetOnu = value;
		}
		
		//access response
	    public override Utilities.MacAddress GetValue(SetTelbezo21H248RtpTidConfigurationResponse parent)
		{
			return parent.TargetOnu;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationResponse parent, Utilities.MacAddress value)
		{
			parent.TargetOnu = value;
		}
		
	}
	/// <summary>
	/// Byte-typed, so the count can range from 0 to 255.
	/// </summary>
	internal class SetTelbezo21H248RtpTidConfiguration_Request_NumRtpTidsFieldDescriptor : FieldDescriptor<byte, SetTelbezo21H248RtpTidConfigurationRequest>
	{
		public SetTelbezo21H248RtpTidConfiguration_Request_NumRtpTidsFieldDescriptor()
			: base("NumRtpTids", 
				"Number Of RTP TIDs", 
				"Number of RTP TIDs")
		{}

		//access request
		public override byte GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.NumRtpTids;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, byte value)
		{
			parent.NumRtpTids = value;
		}
		
	}
	internal class SetTelbezo21H248RtpTidConfiguration_Request_PrefixFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, SetTelbezo21H248RtpTidConfigurationRequest>
	{
		public SetTelbezo21H248RtpTidConfiguration_Request_PrefixFieldDescriptor()
			: base("Prefix", 
				"Prefix", 
				"Prefix in ASCII")
		{}

        /// <summary>
        /// Reports minimum and maximum entries of 16 each, the same bounds the request constructor
        /// gives its prefix list and the 16 bytes GetByteLength counts.
        /// </summary>
        public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(16, 16);
		}
		
		//access request
		public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.Prefix;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
		{
			// Goes through the Prefix setter, which throws if the new list is null or its bounds
			// are not 16 and 16.
			parent.Prefix = value;
		}
		
	}
	/// <summary>
	/// Typed as ulong, so the request packs this value as 8 bytes.
	/// </summary>
	internal class SetTelbezo21H248RtpTidConfiguration_Request_DigitBeginFieldDescriptor : FieldDescriptor<ulong, SetTelbezo21H248RtpTidConfigurationRequest>
	{
		public SetTelbezo21H248RtpTidConfiguration_Request_DigitBeginFieldDescriptor()
			: base("DigitBegin", 
				"Digit Begin", 
				"RTP TID digital portion start value")
		{}

		//access request
		public override ulong GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.DigitBegin;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, ulong value)
		{
			parent.DigitBegin = value;
		}
		
	}
	/// <summary>
	/// The request packs this enum as a single byte.
	/// </summary>
	internal class SetTelbezo21H248RtpTidConfiguration_Request_RtpTidModeFieldDescriptor : FieldDescriptor<Telbezo21RtpTidMode, SetTelbezo21H248RtpTidConfigurationRequest>
	{
		public SetTelbezo21H248RtpTidConfiguration_Request_RtpTidModeFieldDescriptor()
			: base("RtpTidMode", 
				"RTP TID Mode", 
				"RTP TID Mode")
		{}

		//access request
		public override Telbezo21RtpTidMode GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.RtpTidMode;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, Telbezo21RtpTidMode value)
		{
			parent.RtpTidMode = value;
		}
		
	}
	internal class SetTelbezo21H248RtpTidConfiguration_Request_RtpTidLengthFieldDescriptor : FieldDescriptor<byte, SetTelbezo21H248RtpTidConfigurationRequest>
	{
		public SetTelbezo21H248RtpTidConfiguration_Request_RtpTidLengthFieldDescriptor()
			: base("RtpTidLength", 
				"RTP TID Length", 
				"RTP TID Digit Length")
		{}

		//access request
		public override byte GetValue(SetTelbezo21H248RtpTidConfigurationRequest parent)
		{
			return parent.RtpTidLength;
		}
		
	    public override void SetValue(SetTelbezo21H248RtpTidConfigurationRequest parent, byte value)
		{
			parent.RtpTidLength = value;
		}
		
	}
	
}
