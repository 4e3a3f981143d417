/*
 * Describes message 347 to the message framework. The constructor binds the request and response
 * types, the ID 347 and the Igmp category, and the field descriptor classes below expose each
 * message property by name with typed getters and setters. The field lists say where each field
 * belongs: the path endpoint ID appears in both request and response, while the per-FIFO count and
 * list appear only in the response. Each Get...Fields call builds a new array of new descriptor
 * instances, and both converter lists are empty.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 429


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// MessageDescriptor for Get IPMC Bandwidth In Use
	/// </summary>
	class GetOltIpmcBandwidthInUseDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 347 passed here matches the MessageID that both GetOltIpmcBandwidthInUseRequest
		/// and GetOltIpmcBandwidthInUseResponse return.
		/// </summary>
		public GetOltIpmcBandwidthInUseDescriptor() : base(typeof(GetOltIpmcBandwidthInUseRequest), typeof(GetOltIpmcBandwidthInUseResponse),
			(UInt16)347,
			"GetOltIpmcBandwidthInUse",
			"Get OLT IPMC Bandwidth In Use",
			"Get IPMC bandwidth in use on a path endpoint", Categories.Igmp)
		{
			
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				};
			}
		}

		#region InMemoryMessageAdapter rendering methods

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor(),
				new GetOltIpmcBandwidthInUse_Response_PerFifoCountFieldDescriptor(),
				new GetOltIpmcBandwidthInUse_Response_PerFifoFieldDescriptor(),
			};
		}

		/// <summary>
		/// Only the path endpoint ID identifies the message, and SendResult compares that field
		/// between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// This is the same set as GetAllFields, since every field of the message is present in the
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor(),
				new GetOltIpmcBandwidthInUse_Response_PerFifoCountFieldDescriptor(),
				new GetOltIpmcBandwidthInUse_Response_PerFifoFieldDescriptor(),
			};
		}

		#endregion
	}

	/// <summary>
	/// It is typed for both message classes because the ID field lives in the request and the
	/// response alike, and each overload reads or writes that class's PathEndpointID.
	/// </summary>
	class GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor : FieldDescriptor<UInt16, GetOltIpmcBandwidthInUseRequest, GetOltIpmcBandwidthInUseResponse>
	{
		public GetOltIpmcBandwidthInUse_IDField_PathEndpointIDFieldDescriptor() : base("PathEndpointID",
		"Path Endpoint I D",
		"IPMC path endpoint ID")
		{
		}

		// Being explicit about which accessors take which type to save time at runtime
		public override UInt16 GetValue(GetOltIpmcBandwidthInUseRequest parent)
		{
			return parent.PathEndpointID;
		}

		public override void SetValue(GetOltIpmcBandwidthInUseRequest parent, UInt16 value)
		{
			parent.PathEndpointID = value;
		}

		public override UInt16 GetValue(GetOltIpmcBandwidthInUseResponse parent)
		{
			return parent.PathEndpointID;
		}

		public override void SetValue(GetOltIpmcBandwidthInUseResponse parent, UInt16 value)
		{
			parent.PathEndpointID = value;
		}
	}

	class GetOltIpmcBandwidthInUse_Response_PerFifoCountFieldDescriptor : FieldDescriptor<UInt16, GetOltIpmcBandwidthInUseResponse>
	{
		public GetOltIpmcBandwidthInUse_Response_PerFifoCountFieldDescriptor() : base("PerFifoCount",
		"Per Fifo Count",
		"Number of elements in Per Fifo")
		{
		}

		/// <summary>
		/// The field is read-only because the response derives the count from PerFifo.Count rather
		/// than storing it, so the size changes only by editing the list.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		// Being explicit about which accessors take which type to save time at runtime
		public override UInt16 GetValue(GetOltIpmcBandwidthInUseResponse parent)
		{
			return parent.PerFifoCount;
		}
	}

	class GetOltIpmcBandwidthInUse_Response_PerFifoFieldDescriptor : FieldDescriptor<BoundedList<UInt32>, GetOltIpmcBandwidthInUseResponse>
	{
		public GetOltIpmcBandwidthInUse_Response_PerFifoFieldDescriptor() : base("PerFifo",
		"Per Fifo",
		"IGMP bandwidth in use (per IGMP FIFO)")
		{
		}

		/// <summary>
		/// Links the list to the count descriptor so the count field is reported as the length of
		/// PerFifo; the remaining arguments are left null.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<UInt32>(null,
			null,
			new GetOltIpmcBandwidthInUse_Response_PerFifoCountFieldDescriptor(),
			null);
		}

		// Being explicit about which accessors take which type to save time at runtime
		public override BoundedList<UInt32> GetValue(GetOltIpmcBandwidthInUseResponse parent)
		{
			return parent.PerFifo;
		}

		public override void SetValue(GetOltIpmcBandwidthInUseResponse parent, BoundedList<UInt32> value)
		{
			parent.PerFifo = value;
		}
	}
}
