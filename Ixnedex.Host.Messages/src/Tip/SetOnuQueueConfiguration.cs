/*
 * Models the ONU queue-configuration set exchange under message ID 88. The request carries an ONU
 * MAC plus three count-prefixed lists, and the response carries back only the MAC.
 * GetOnuQueueConfigurationResponseBase holds the request payload and its binary layout, and
 * GetOnuQueueConfigurationRequestBase holds the MAC-only layout the response reuses. Sending flows
 * TrySend, then OltCommunication.Send, then the SendResult constructor, which rejects a successful
 * reply whose MAC differs from the request's. The descriptor registers both types under ID 88,
 * lists their field descriptors in wire order, and supplies converters to the Get message types
 * under ID 87.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.MessageFramework;
	using Utilities;
	using OltCommunicationLib;

	#region Definition
	
	// Base object for class structure
	public class GetOnuQueueConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOnuQueueConfigurationResponseBase>
	{
		/// <summary>
		/// Never null: it starts as a new MacAddress and the setter rejects null, so Pack, Equals
		/// and Clone can use it without checks.
		/// </summary>
		private MacAddress onuMac;
		/// <summary>
		/// The lists can only be replaced through setters that demand equal MinimumEntries and
		/// MaximumEntries, so the bounds chosen in the constructor stay for the object's life.
		/// </summary>
		private BoundedList<OnuQueueConfigGroup> upLinks;
		private BoundedList<OnuQueueConfigGroup> dnPorts;
		private BoundedList<Byte> floodingQueueSizes;

		public GetOnuQueueConfigurationResponseBase()
		{
			onuMac = new MacAddress();
			upLinks = new BoundedList<OnuQueueConfigGroup>(-1, 8);
			dnPorts = new BoundedList<OnuQueueConfigGroup>(-1, 4);
			floodingQueueSizes = new BoundedList<Byte>(-1, 1);

		}
		
		/// <summary>
		/// AddRange fills the bounded lists created by this() instead of replacing them, so the
		/// constructor-set bounds apply to the supplied items.
		/// </summary>
		public GetOnuQueueConfigurationResponseBase(MacAddress onuMac, IEnumerable<OnuQueueConfigGroup> upLinks, IEnumerable<OnuQueueConfigGroup> dnPorts, IEnumerable<Byte> floodingQueueSizes)
			: this()
		{
			this.OnuMac = onuMac;
			this.UpLinks.AddRange(upLinks);
			this.DnPorts.AddRange(dnPorts);
			this.FloodingQueueSizes.AddRange(floodingQueueSizes);
		}
		
		/// <summary>
		/// Behaves like the overload above; params lets flooding sizes be written inline, e.g.
		/// passing 16 last adds one entry.
		/// </summary>
		public GetOnuQueueConfigurationResponseBase(MacAddress onuMac, IEnumerable<OnuQueueConfigGroup> upLinks, IEnumerable<OnuQueueConfigGroup> dnPorts, params Byte[] floodingQueueSizes)
			: this()
		{
			this.OnuMac = onuMac;
			this.UpLinks.AddRange(upLinks);
			this.DnPorts.AddRange(dnPorts);
			this.FloodingQueueSizes.AddRange(floodingQueueSizes);
		}

		
		// OnuMac
		

		public MacAddress OnuMac
		{
			get
            {
				return onuMac;
			}
			set
			{
				// A value that compares == to the current one changes nothing and raises no
				// PropertyChanged. Any other value is checked for null first.
				if (value == this.OnuMac)
                {
					return;
				}
				else if (value == null)
                {
					throw new ArgumentNullException();
				}
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		// UpLinks
		
		public byte UpLinksCount
		{
			get
            {
				// Pack writes this as the one-byte count prefix. The cast keeps only the low 8
				// bits of Count, so the prefix matches the list only while Count is 255 or less.
				return (byte)this.UpLinks.Count;
			}
		}

		public BoundedList<OnuQueueConfigGroup> UpLinks
		{
			get
            {
				return upLinks;
			}
			set
			{
				if (value == this.UpLinks)
                {
					return;
				}
				else if (value == null)
                {
					throw new ArgumentNullException();
				}
				else if ((value.MinimumEntries != upLinks.MinimumEntries) || (value.MaximumEntries != upLinks.MaximumEntries)) 
                {
					// Refusing a list with different bounds keeps a caller from bypassing the
					// per-list limits by assigning a new list.
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				upLinks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpLinks"));
			}
        }
		
		// DnPorts
		
		public byte DnPortsCount
		{
			get
            {
				return (byte)this.DnPorts.Count;
			}
		}

		public BoundedList<OnuQueueConfigGroup> DnPorts
		{
			get
            {
				return dnPorts;
			}
			set
			{
				if (value == this.DnPorts)
                {
					return;
				}
				else if (value == null)
                {
					throw new ArgumentNullException();
				}
				else if ((value.MinimumEntries != dnPorts.MinimumEntries) || (value.MaximumEntries != dnPorts.MaximumEntries)) 
                {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				dnPorts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DnPorts"));
			}
        }
		
		// FloodingQueueSizes
		
		public byte FloodingQueueSizesCount
		{
			get
            {
				return (byte)this.FloodingQueueSizes.Count;
			}
		}

		public BoundedList<Byte> FloodingQueueSizes
		{
			get
            {
				return floodingQueueSizes;
			}
			set
			{
				if (value == this.FloodingQueueSizes)
                {
					return;
				}
				else if (value == null)
                {
					throw new ArgumentNullException();
				}
				else if ((value.MinimumEntries != floodingQueueSizes.MinimumEntries) || (value.MaximumEntries != floodingQueueSizes.MaximumEntries)) 
                {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				floodingQueueSizes = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FloodingQueueSizes"));
			}
        }
		
		public bool Equals(GetOnuQueueConfigurationResponseBase other)
		{
			if (other == null) return false;

			// Lists are compared with EntriesEqual rather than the reference check the setters
			// use, so separately built objects can be equal.
			return this.OnuMac.Equals(other.OnuMac)
				&& this.UpLinks.EntriesEqual(other.UpLinks)
				&& this.DnPorts.EntriesEqual(other.DnPorts)
				&& this.FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes);
        }
		
		public override void Pack(BinaryWriter writer)
		{
			// The wire order is a 6-byte MAC, then for each list a one-byte count followed by its
			// items. Unpack, GetByteLength and the descriptor's field lists follow the same order,
			// so they must change together.
			this.OnuMac.Pack(writer);
			writer.Write(this.UpLinksCount);
			for (int idx = 0; idx < this.UpLinks.Count; idx++)
            {
				this.UpLinks[idx].Pack(writer);
			}
			writer.Write(this.DnPortsCount);
			for (int idx = 0; idx < this.DnPorts.Count; idx++)
            {
				this.DnPorts[idx].Pack(writer);
			}
			writer.Write(this.FloodingQueueSizesCount);
			for (int idx = 0; idx < this.FloodingQueueSizes.Count; idx++)
            {
				// Flooding sizes are written as raw single bytes, with no per-item Pack.
				writer.Write(this.FloodingQueueSizes[idx]);
			}
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Each step is wrapped so that a failure surfaces as a MessageUnpackException naming
			// the field that failed.
			try 
            {
				 this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				 throw new MessageUnpackException("OnuMac");
			}
			byte upLinksCount = 0;
			try 
            {
				 upLinksCount = reader.ReadByte();
			}
			catch (Exception)
			{
				 throw new MessageUnpackException("UpLinksCount");
			}
			try 
            {
				// Clearing first lets an existing object be unpacked again. Without it, entries
				// from an earlier unpack would remain ahead of the new ones.
				this.UpLinks.Clear();
				// The loop compares the list's own Count with the prefix. For example, a prefix of
				// 2 reads two OnuQueueConfigGroup items, and a prefix of 0 reads none.
				while (this.UpLinks.Count < upLinksCount)
                {
					OnuQueueConfigGroup item = new OnuQueueConfigGroup();
					item.Unpack(reader);
					this.UpLinks.Add(item);
				}
			}
			catch (MessageUnpackException e)
			{
				 // Only MessageUnpackException is caught, so the item's own failure path is kept
				 // and prefixed with UpLinks. Other exceptions, such as one thrown by Add, pass
				 // through unchanged.
				 throw new MessageUnpackException("UpLinks", e.FailurePath);
			}
			byte dnPortsCount = 0;
			try 
            {
				 dnPortsCount = reader.ReadByte();
			}
			catch (Exception)
			{
				 throw new MessageUnpackException("DnPortsCount");
			}
			try 
            {
				this.DnPorts.Clear();
				while (this.DnPorts.Count < dnPortsCount)
                {
					OnuQueueConfigGroup item = new OnuQueueConfigGroup();
					item.Unpack(reader);
					this.DnPorts.Add(item);
				}
			}
			catch (MessageUnpackException e)
			{
				 // Same wrapping as UpLinks, with the nested path prefixed by DnPorts.
				 throw new MessageUnpackException("DnPorts", e.FailurePath);
			}
			byte floodingQueueSizesCount = 0;
			try 
            {
				 floodingQueueSizesCount = reader.ReadByte();
			}
			catch (Exception)
			{
				 throw new MessageUnpackException("FloodingQueueSizesCount");
			}
			try 
            {
				this.FloodingQueueSizes.Clear();
				while (this.FloodingQueueSizes.Count < floodingQueueSizesCount)
                {
					byte item = reader.ReadByte();
					this.FloodingQueueSizes.Add(item);
				}
			}
			catch (Exception)
			{
				// Unlike the group lists, any exception is mapped here, and there is no nested
				// path to keep because items are plain bytes.
				throw new MessageUnpackException("FloodingQueueSizes");
			}
	
			

		}

		public virtual int GetByteLength()
		{
			int result = 0;
			// Fixed sizes plus per-item sizes: with no uplink or downstream groups and one
			// flooding size, the total is 6 + 1 + 1 + 1 + 1 = 10 bytes.
			result += 6; // OnuMac
			result += 1; // UpLinksCount
			for (int idx = 0; idx < this.UpLinks.Count; idx++)
			{
				result += this.UpLinks[idx].GetByteLength(); // UpLinks
			}
			result += 1; // DnPortsCount
			for (int idx = 0; idx < this.DnPorts.Count; idx++)
			{
				result += this.DnPorts[idx].GetByteLength(); // DnPorts
			}
			result += 1; // FloodingQueueSizes length
			// Each flooding size takes exactly one byte, matching the single writer.Write(byte) in
			// Pack.
			result += this.FloodingQueueSizes.Count * 1; // FloodingQueueSizes
			return result;
        }
		
	}
	#endregion //Definition
	
	#region Request
	
	// Request Specific Object
	public class SetOnuQueueConfigurationRequest : GetOnuQueueConfigurationResponseBase, IMessageRequest, IEquatable<SetOnuQueueConfigurationRequest>
	{
		public SetOnuQueueConfigurationRequest()
             : base()
		{}
		
		public SetOnuQueueConfigurationRequest(MacAddress onuMac, IEnumerable<OnuQueueConfigGroup> upLinks, IEnumerable<OnuQueueConfigGroup> dnPorts, IEnumerable<Byte> floodingQueueSizes)
			: this()
		{
			this.OnuMac = onuMac;
			this.UpLinks.AddRange(upLinks);
			this.DnPorts.AddRange(dnPorts);
			this.FloodingQueueSizes.AddRange(floodingQueueSizes);
		}
		
		public SetOnuQueueConfigurationRequest(MacAddress onuMac, IEnumerable<OnuQueueConfigGroup> upLinks, IEnumerable<OnuQueueConfigGroup> dnPorts, params Byte[] floodingQueueSizes)
			: this()
		{
			this.OnuMac = onuMac;
			this.UpLinks.AddRange(upLinks);
			this.DnPorts.AddRange(dnPorts);
			this.FloodingQueueSizes.AddRange(floodingQueueSizes);
		}

		ushort IMessagePart.MessageID
		{
			get
            {
				return 88;
			}
		}
		
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
        {
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) :
				base(result)
			{
				// A successful reply must echo the request's OnuMac. A mismatch throws from this
				// constructor, so TrySend throws as well instead of returning a result.
				// Unsuccessful sends skip the check.
				if (IsSuccess &&
					!(Request.OnuMac.Equals(Response.OnuMac)))
                {
					throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
				}
			}

			public new SetOnuQueueConfigurationRequest Request
            {
                get { return (SetOnuQueueConfigurationRequest)base.Request; }
            }

            public new SetOnuQueueConfigurationResponse Response
            {
                get { return (SetOnuQueueConfigurationResponse)base.Response; }
            }
		}
		
		public bool Equals(SetOnuQueueConfigurationRequest other)
		{
			if (other == null) return false;

			return base.Equals(other);
        }
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);

		}

		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
        }
		
		public SetOnuQueueConfigurationRequest Clone()
		{
			// Every member is cloned, so the copy shares no MacAddress or list with the original.
			// The cloned lists go through the setters, which accept them only if they keep the
			// same bounds.
			return new SetOnuQueueConfigurationRequest()
			{
				OnuMac = this.OnuMac.Clone(),
				UpLinks = this.UpLinks.Clone(),
				DnPorts = this.DnPorts.Clone(),
				FloodingQueueSizes = this.FloodingQueueSizes.Clone(),
			}; 
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		public GetOnuQueueConfigurationResponse ToGetResponse()
		{
			// Produces the matching Get response with cloned content; the descriptor's request
			// converter calls it.
			return new GetOnuQueueConfigurationResponse()
			{
				OnuMac = this.OnuMac.Clone(),
				UpLinks = this.UpLinks.Clone(),
				DnPorts = this.DnPorts.Clone(),
				FloodingQueueSizes = this.FloodingQueueSizes.Clone(),
			}; 
		}

	}
	#endregion //Request
	
	#region RequestBase

	// Base object for class structure
	public class GetOnuQueueConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOnuQueueConfigurationRequestBase>
	{
		/// <summary>
		/// Serves as the body of SetOnuQueueConfigurationResponse, so the reply carries only the
		/// MAC used for the ID check.
		/// </summary>
		private MacAddress onuMac;

		public GetOnuQueueConfigurationRequestBase()
		{
			onuMac = new MacAddress();

		}
		
		public GetOnuQueueConfigurationRequestBase(MacAddress onuMac)
			: this()
		{
			this.OnuMac = onuMac;
		}

		
		// OnuMac
		

		public MacAddress OnuMac
		{
			get
            {
				return onuMac;
			}
			set
			{
				if (value == this.OnuMac)
                {
					return;
				}
				else if (value == null)
                {
					throw new ArgumentNullException();
				}
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		public bool Equals(GetOnuQueueConfigurationRequestBase other)
		{
			if (other == null) return false;

			// Equality rests on the MAC alone, because it is the only field.
			return this.OnuMac.Equals(other.OnuMac);
        }
		
		public override void Pack(BinaryWriter writer)
		{
			this.OnuMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try 
            {
				 this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				 throw new MessageUnpackException("OnuMac");
			}

		}

		/// <summary>
		/// Always 6, because the layout is just the MAC.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 6; // OnuMac
			return result;
        }
	}
	#endregion //RequestBase
	
	#region Response
	
	// Response Specific Object
	public class SetOnuQueueConfigurationResponse : GetOnuQueueConfigurationRequestBase, IMessageResponse, IEquatable<SetOnuQueueConfigurationResponse>
	{
		public SetOnuQueueConfigurationResponse()
             : base()
		{}

		ushort IMessagePart.MessageID
		{
			get
            {
				// Shares ID 88 with the request; the descriptor pairs the two types under that ID.
				return 88;
			}
		}
		
		public bool Equals(SetOnuQueueConfigurationResponse other)
		{
			if (other == null) return false;

			return base.Equals(other);
        }
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);

		}

		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
        }
		
		public SetOnuQueueConfigurationResponse Clone()
		{
			// Cloning the MAC keeps the copy from sharing the original's MacAddress instance.
			return new SetOnuQueueConfigurationResponse()
			{
				OnuMac = this.OnuMac.Clone(),
			}; 
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		public GetOnuQueueConfigurationRequest ToGetRequest()
		{
			// Turns the reply's MAC into a Get request for the same ONU; the descriptor's response
			// converter calls it.
			return new GetOnuQueueConfigurationRequest()
			{
				OnuMac = this.OnuMac.Clone(),
			}; 
		}

	}
	#endregion //Resonse

	#region Descriptor
	
	// Descriptor for message base
	internal class SetOnuQueueConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID given here must match the MessageID of both the request and the response.
		/// </summary>
		public SetOnuQueueConfigurationDescriptor()
			: base(
				typeof(SetOnuQueueConfigurationRequest),
				typeof(SetOnuQueueConfigurationResponse),
				88,
				"SetOnuQueueConfiguration",
				"Set ONU Queue Configuration",
				"Manages ONU queue configuration",
				Categories.OnuManagement)
		{}
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
            {
				// Offers one conversion from the set request to the Get response, under ID 87; the
				// static helper below forwards to the instance method.
				return
					new IMessageConverter[] {
						new MessageConverter<SetOnuQueueConfigurationRequest, GetOnuQueueConfigurationResponse>(
							"Get ONU Queue Configuration Response",
							87,
							ToGetResponse),
						};
			}
		}

        public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
            {
				// The reverse pairing turns a set response into a Get request, also under ID 87.
				return
					new IMessageConverter[] {
						new MessageConverter<SetOnuQueueConfigurationResponse, GetOnuQueueConfigurationRequest>(
							"Get ONU Queue Configuration Request",
							87,
							ToGetRequest),
						};
			}
		}
		
		private static GetOnuQueueConfigurationResponse ToGetResponse(SetOnuQueueConfigurationRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOnuQueueConfigurationRequest ToGetRequest(SetOnuQueueConfigurationResponse source)
		{
			return source.ToGetRequest();
		}

		// getter of each field to build packet model
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The order mirrors Pack: MAC, then a count and its items for each list. The Get
			// message's field descriptors are reused because the layouts coincide.
			return
				new IFieldDescriptor[] {
					new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor(),
				};
		}
		
		// fields used to check for id fiel mismatches
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Only the MAC is an ID field, matching the check the SendResult constructor makes.
			return new IFieldDescriptor[]
				{
					new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return
				new IFieldDescriptor[] {
					new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
					new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor(),
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Lists only the MAC, matching the response's MAC-only layout.
			return
				new IFieldDescriptor[] {
					new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
				};
		}
		
	}
	#endregion //Descriptor		
}
