/*
 * Registers message 197 with the message framework. Its request carries only an ONU port. Its
 * response adds a default priority byte, a reserved byte, a count byte and a list of port priority
 * mappings. The descriptor supplies converters that turn a get into the matching set message under
 * ID 198. It also lists field descriptors that read and write each field by name, with the port
 * acting as the ID both halves share.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Ties the request and response types to message ID 197, with a name, display text and
	/// category.
	/// </summary>
	internal class GetOnuPortFrameEnqueuingMapDescriptor : MessageDescriptor
	{
		public GetOnuPortFrameEnqueuingMapDescriptor()
			: base(typeof( GetOnuPortFrameEnqueuingMapRequest ),
				typeof( GetOnuPortFrameEnqueuingMapResponse ),
				197,
				"GetOnuPortFrameEnqueuingMap",
				"Get ONU Port Frame Enqueuing Map",
				"Manage ONU port auto-negotiation capabilities",
				Categories.PortManagement )
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Turning a get request into a set response under ID 198 copies only the port,
				// cloned so the two messages do not share one PortLabel.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortFrameEnqueuingMapRequest, SetOnuPortFrameEnqueuingMapResponse>("Set ONU Port Frame Enqueuing Map Response", 198, ToSetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Turning a get response into a set request under ID 198 carries the port, default
				// priority, reserved byte and cloned tables, so a map just read can be written
				// back unchanged.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortFrameEnqueuingMapResponse, SetOnuPortFrameEnqueuingMapRequest>("Set ONU Port Frame Enqueuing Map Request", 198, ToSetRequest)
				};
			}
		}

		static private SetOnuPortFrameEnqueuingMapResponse ToSetResponse(GetOnuPortFrameEnqueuingMapRequest source)
		{
			return source.ToSetResponse();
		}
		
		static private SetOnuPortFrameEnqueuingMapRequest ToSetRequest(GetOnuPortFrameEnqueuingMapResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Follows the packed response layout: port (8 bytes), default priority, reserved and
			// count (one byte each), then each table entry.
			return new IFieldDescriptor[]
				{
					new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
					new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
					new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
					new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
					new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor(),
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The port is the only ID field; SendResult compares it between request and response
			// and throws IDFieldMismatchException when they differ.
			return new IFieldDescriptor[]
				{
			new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
				};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
				{
			new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
				};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
			new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
			new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
			new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
			new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
			new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor(),
				};
		}
	}

	/// <summary>
	/// One descriptor serves both the request base and the response base, since each has its own
	/// OnuPort property.
	/// </summary>
	internal class GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuPortFrameEnqueuingMapRequestBase, GetOnuPortFrameEnqueuingMapResponseBase>
	{
		public GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
			: base( "OnuPort", "ONU Port", "ONU port to manage" )
		{
		}

		public override PortLabel GetValue( GetOnuPortFrameEnqueuingMapRequestBase parent )
		{
			return parent.OnuPort;
		}

		/// <summary>
		/// Passing null reaches the OnuPort setter, which throws ArgumentNullException; passing the
		/// same instance raises no change event.
		/// </summary>
		public override void SetValue( GetOnuPortFrameEnqueuingMapRequestBase parent, PortLabel value )
		{
			parent.OnuPort = value;
		}
		
		public override PortLabel GetValue( GetOnuPortFrameEnqueuingMapResponseBase parent )
		{
			return parent.OnuPort;
		}

		public override void SetValue( GetOnuPortFrameEnqueuingMapResponseBase parent, PortLabel value )
		{
			parent.OnuPort = value;
		}
}
	/// <summary>
	/// Default priority is a plain byte, so any value from 0 to 255 is accepted without a range
	/// check.
	/// </summary>
	internal class GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
	{
		public GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor()
			: base( "DefaultPri", "Default Pri", "Default priority for port")
		{
		}

		public override byte GetValue( GetOnuPortFrameEnqueuingMapResponseBase parent )
		{
			return parent.DefaultPri;
		}
		
		public override void SetValue( GetOnuPortFrameEnqueuingMapResponseBase parent, byte value )
		{
			parent.DefaultPri = value;
		}
}
	/// <summary>
	/// Reserved is packed as one byte between default priority and the table count.
	/// </summary>
	internal class GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
	{
		public GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor()
			: base( "Reserved", "Reserved", "Reserved field -- set to zero")
		{
		}

		public override byte GetValue( GetOnuPortFrameEnqueuingMapResponseBase parent )
		{
			return parent.Reserved;
		}
		
		public override void SetValue( GetOnuPortFrameEnqueuingMapResponseBase parent, byte value )
		{
			parent.Reserved = value;
		}
}
	internal class GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor : FieldDescriptor<byte, GetOnuPortFrameEnqueuingMapResponseBase>
	{
		public GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor()
			: base( "TablesCount", "Tables Count", "Number of elements in Tables" )
		{
		}

		/// <summary>
		/// The count is derived from Tables, so it is read-only here. On unpack, the count byte
		/// decides how many mappings are read.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}

		public override byte GetValue( GetOnuPortFrameEnqueuingMapResponseBase parent )
		{
			// Returns Tables.Count cast to byte; for example, three mappings give 3.
			return parent.TablesCount;
		}
	}
}
