/*
 * Models the reply to message 594 and registers it with the message framework. The response base
 * keeps a target ONU MAC address, three IP addresses, two 16-bit VLAN numbers and a priority byte.
 * Its properties raise PropertyChanged on change and refuse null addresses. Pack and Unpack move
 * the fields to and from a binary stream in one fixed order, and GetByteLength gives the matching
 * size. The descriptor links the request and response types to message 594, lists field
 * descriptors that read and write each property by name, and supplies converters that turn get
 * messages into set message 595.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21OnuMxuGlobalParametersResponseBase : PackableNotifyBase, System.IEquatable<GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{

		private MacAddress targetOnu;
		private IpAddress onuIPAddress;
		private IpAddress onuNetworkMask;
		private IpAddress onuDefaultGW;
		private System.UInt16 dataCVlan;
		private System.UInt16 dataSVlan;
		private System.Byte dataPriority;

		/// <summary>
		/// Gives every address field a new instance and every number zero, so no property starts
		/// out null. Unpack relies on this because it fills the existing address objects in place
		/// instead of replacing them.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersResponseBase()
		{
			this.targetOnu = new MacAddress();
			this.onuIPAddress = new IpAddress();
			this.onuNetworkMask = new IpAddress();
			this.onuDefaultGW = new IpAddress();
			this.dataCVlan = 0;
			this.dataSVlan = 0;
			this.dataPriority = 0;
			

		}

		/// <summary>
		/// Runs the parameterless constructor first, then assigns through the properties. A null
		/// address argument therefore throws ArgumentNullException, and each value that differs
		/// from the default raises PropertyChanged.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersResponseBase(
			MacAddress targetOnu, 
			IpAddress onuIPAddress, 
			IpAddress onuNetworkMask, 
			IpAddress onuDefaultGW, 
			System.UInt16 dataCVlan, 
			System.UInt16 dataSVlan, 
			System.Byte dataPriority
			) : this()
		{
			this.TargetOnu = targetOnu;
			this.OnuIPAddress = onuIPAddress;
			this.OnuNetworkMask = onuNetworkMask;
			this.OnuDefaultGW = onuDefaultGW;
			this.DataCVlan = dataCVlan;
			this.DataSVlan = dataSVlan;
			this.DataPriority = dataPriority;
		}
	
		/// <summary>
		/// Target ONU<br/>
		/// Target ONU MAC address
		/// </summary>
		public MacAddress TargetOnu
		{

			get
			{
				return targetOnu;
			}
			set
			{

				// When the new value is == to the current one, the setter returns without an
				// event. Otherwise null throws, which keeps the field non-null for Pack, Equals
				// and Clone; they call members on it without checking. The same pattern repeats
				// for the other address properties.
				if(value == TargetOnu)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				targetOnu = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
			}
		}
		/// <summary>
		/// ONU IP Address<br/>
		/// Management ONU IP Address
		/// </summary>
		public IpAddress OnuIPAddress
		{

			get
			{
				return onuIPAddress;
			}
			set
			{

				if(value == OnuIPAddress)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				onuIPAddress = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuIPAddress"));
			}
		}
		/// <summary>
		/// ONU Network Mask<br/>
		/// Management ONU Mask Address
		/// </summary>
		public IpAddress OnuNetworkMask
		{

			get
			{
				return onuNetworkMask;
			}
			set
			{

				if(value == OnuNetworkMask)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				onuNetworkMask = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuNetworkMask"));
			}
		}
		/// <summary>
		/// ONU Default Gateway<br/>
		/// Management ONU default Gateway
		/// </summary>
		public IpAddress OnuDefaultGW
		{

			get
			{
				return onuDefaultGW;
			}
			set
			{

				if(value == OnuDefaultGW)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				onuDefaultGW = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuDefaultGW"));
			}
		}
		/// <summary>
		/// Data Customer VLAN<br/>
		/// Management Data Customer VLAN
		/// </summary>
		public System.UInt16 DataCVlan
		{

			get
			{
				return dataCVlan;
			}
			set
			{

				// Value-type setters have no null check; they only skip the assignment and the
				// event when the value is unchanged.
				if(value == DataCVlan)
				{
					return;
				}
				dataCVlan = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataCVlan"));
			}
		}
		/// <summary>
		/// Data Service VLAN<br/>
		/// Management Data Service VLAN
		/// </summary>
		public System.UInt16 DataSVlan
		{

			get
			{
				return dataSVlan;
			}
			set
			{

				if(value == DataSVlan)
				{
					return;
				}
				dataSVlan = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataSVlan"));
			}
		}
		/// <summary>
		/// Data Priority<br/>
		/// Management Data Priority
		/// </summary>
		public System.Byte DataPriority
		{

			get
			{
				return dataPriority;
			}
			set
			{

				if(value == DataPriority)
				{
					return;
				}
				dataPriority = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataPriority"));
			}
		}


		/// <summary>
		/// Compares all seven fields with &amp;&amp;, stopping at the first mismatch. Address
		/// fields delegate to their own Equals, which depends on them being non-null.
		/// </summary>
		public bool Equals(GetTelbezo21OnuMxuGlobalParametersResponseBase other)
		{
			if (other == null)
			{
				return false;
			}

			return TargetOnu.Equals(other.TargetOnu) &&
				   OnuIPAddress.Equals(other.OnuIPAddress) &&
				   OnuNetworkMask.Equals(other.OnuNetworkMask) &&
				   OnuDefaultGW.Equals(other.OnuDefaultGW) &&
				   DataCVlan.Equals(other.DataCVlan) &&
				   DataSVlan.Equals(other.DataSVlan) &&
				   DataPriority.Equals(other.DataPriority);
		}

		

		/// <summary>
		/// Writes the fields in declaration order: the four addresses pack themselves, then the two
		/// UInt16 values and the byte. BinaryWriter writes the UInt16 values little-endian. Unpack
		/// must read in exactly this order.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			OnuIPAddress.Pack(writer);
			OnuNetworkMask.Pack(writer);
			OnuDefaultGW.Pack(writer);
			writer.Write(DataCVlan);
			writer.Write(DataSVlan);
			writer.Write(DataPriority);
		}

		/// <summary>
		/// Reads the fields in the same order as Pack. Each read sits in its own try so that a
		/// failure is reported as a MessageUnpackException naming the field being read. Fields read
		/// before the failure keep their new values.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// The address objects are filled in place through their own Unpack, not through
				// the property setters, so no PropertyChanged is raised for them.
				TargetOnu.Unpack(reader);
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				OnuIPAddress.Unpack(reader);
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("OnuIPAddress");
			}
			try
			{
				OnuNetworkMask.Unpack(reader);
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("OnuNetworkMask");
			}
			try
			{
				OnuDefaultGW.Unpack(reader);
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("OnuDefaultGW");
			}
			try
			{
				// Numeric fields are assigned through their setters, so a changed value raises
				// PropertyChanged during Unpack.
				DataCVlan = reader.ReadUInt16();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("DataCVlan");
			}
			try
			{
				DataSVlan = reader.ReadUInt16();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("DataSVlan");
			}
			try
			{
				DataPriority = reader.ReadByte();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("DataPriority");
			}
		}

		/// <summary>
		/// Adds fixed sizes that follow Pack's order: 6 for TargetOnu, 4 for each of the three
		/// addresses, 2 for each VLAN and 1 for the priority, giving 6+4+4+4+2+2+1 = 23. It has to
		/// change whenever a field is added or resized.
		/// </summary>
		public virtual int GetByteLength()
		{
			int numBytes = 0;
			numBytes += 6;
			numBytes += 4;
			numBytes += 4;
			numBytes += 4;
			numBytes += 2;
			numBytes += 2;
			numBytes += 1;
			return numBytes;
		}



	}

	/// <summary>
	/// The concrete response type for message 594. It adds the message ID, cloning and conversion
	/// to a set request. Equality and serialization come straight from the base.
	/// </summary>
	public class GetTelbezo21OnuMxuGlobalParametersResponse : GetTelbezo21OnuMxuGlobalParametersResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<GetTelbezo21OnuMxuGlobalParametersResponse>
	{
		public GetTelbezo21OnuMxuGlobalParametersResponse() : base()
		{
		}

		/// <summary>
		/// Explicit implementation, so the ID is reached only through IMessagePart. The value 594
		/// matches the number given to the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 594; }
		}

		/// <summary>
		/// Checks for null and then defers to the base field-by-field comparison.
		/// </summary>
		public bool Equals(GetTelbezo21OnuMxuGlobalParametersResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other);
		}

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
			int numBytes = base.GetByteLength();
			return numBytes;
		}

		/// <summary>
		/// Builds a new response and copies each address through its Clone, so the copy does not
		/// use the same address instances as this one. The numbers are copied by value. Assigning
		/// through the setters raises PropertyChanged on the clone.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersResponse Clone()
		{
			GetTelbezo21OnuMxuGlobalParametersResponse clone = new GetTelbezo21OnuMxuGlobalParametersResponse();
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.OnuIPAddress = this.OnuIPAddress.Clone();
			clone.OnuNetworkMask = this.OnuNetworkMask.Clone();
			clone.OnuDefaultGW = this.OnuDefaultGW.Clone();
			clone.DataCVlan = this.DataCVlan;
			clone.DataSVlan = this.DataSVlan;
			clone.DataPriority = this.DataPriority;
			return clone;
		}

		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}
        /// <summary>
        /// Copies the same seven fields, addresses cloned, into a new set request. This lets a
        /// read-back configuration be sent again as a set. The descriptor's ResponseConverters
        /// calls this method.
        /// </summary>
        public SetTelbezo21OnuMxuGlobalParametersRequest ToSetRequest()
		{
			SetTelbezo21OnuMxuGlobalParametersRequest clone = new SetTelbezo21OnuMxuGlobalParametersRequest();
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.OnuIPAddress = this.OnuIPAddress.Clone();
			clone.OnuNetworkMask = this.OnuNetworkMask.Clone();
			clone.OnuDefaultGW = this.OnuDefaultGW.Clone();
			clone.DataCVlan = this.DataCVlan;
			clone.DataSVlan = this.DataSVlan;
			clone.DataPriority = this.DataPriority;
			return clone;
		}
	}

	/// <summary>
	/// Registers 594 with its request and response types and the Telbezo category. It also lists
	/// converters that link the get and set messages.
	/// </summary>
	internal class GetTelbezo21OnuMxuGlobalParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes the request type, response type, ID 594, name, two display texts and the Telbezo
		/// category to MessageDescriptor.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersDescriptor() : base(typeof(GetTelbezo21OnuMxuGlobalParametersRequest), typeof(GetTelbezo21OnuMxuGlobalParametersResponse), 594, "GetTelbezo21OnuMxuGlobalParameters", "Get TELBEZO 2.1 ONU MxU Global Parameters", "Get TELBEZO 2.1 ONU MxU Global Parameters", Categories.Telbezo)
		{
		}

		/// <summary>
		/// One converter, labelled for message 595, that turns a get request into a set response
		/// through the request's own ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]{new MessageConverter<GetTelbezo21OnuMxuGlobalParametersRequest, SetTelbezo21OnuMxuGlobalParametersResponse>("Set TELBEZO 2.1 ONU MxU Global Parameters Response", 595,  new MessagePartConverter<GetTelbezo21OnuMxuGlobalParametersRequest, SetTelbezo21OnuMxuGlobalParametersResponse>(ToSetResponse))};
			}

		}

		/// <summary>
		/// One converter, labelled for message 595, that turns a get response into a set request
		/// through ToSetRequest above.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{new MessageConverter<GetTelbezo21OnuMxuGlobalParametersResponse, SetTelbezo21OnuMxuGlobalParametersRequest>("Set TELBEZO 2.1 ONU MxU Global Parameters Request", 595,  new MessagePartConverter<GetTelbezo21OnuMxuGlobalParametersResponse, SetTelbezo21OnuMxuGlobalParametersRequest>(ToSetRequest))};
			}
		}

		
		
		private static SetTelbezo21OnuMxuGlobalParametersResponse ToSetResponse(GetTelbezo21OnuMxuGlobalParametersRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetTelbezo21OnuMxuGlobalParametersRequest ToSetRequest(GetTelbezo21OnuMxuGlobalParametersResponse source)
		{
			return source.ToSetRequest();
		}
		

		/// <summary>
		/// Lists a new descriptor for each of the seven fields, in Pack's order, with TargetOnu
		/// first.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
	    {
	        return new IFieldDescriptor[]{
new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor(), 
				};
	    }

		/// <summary>
		/// TargetOnu is the only identifying field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
	    {
	        return new IFieldDescriptor[]{
new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(), 
				};
	    }

		/// <summary>
		/// The request carries only the identifying TargetOnu field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
	    {
	        return new IFieldDescriptor[]{
new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(), 
				};
	    }

		/// <summary>
		/// The response carries TargetOnu plus the six value fields, the same set and order as
		/// GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
	    {
	        return new IFieldDescriptor[]{
	        new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(),
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor(), 
new GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor(), 
				};
	    }
	}

	/// <summary>
	/// The one descriptor typed for both the request base and the response base, because TargetOnu
	/// appears in both messages. Its SetValue overloads go through the property setters, so null is
	/// rejected and changes are announced.
	/// </summary>
	internal class GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21OnuMxuGlobalParametersRequestBase, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address")
		{
		}

		public override MacAddress GetValue(GetTelbezo21OnuMxuGlobalParametersRequestBase parent)
		{
			return parent.TargetOnu;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersRequestBase parent, MacAddress value)
		{
			parent.TargetOnu = value;
		}
		public override MacAddress GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.TargetOnu;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, MacAddress value)
		{
			parent.TargetOnu = value;
		}
	}

	/// <summary>
	/// Typed only for the response base, since the IP address is not part of the request. The
	/// DataCVlan through DataPriority descriptors below follow the same pattern.
	/// </summary>
	internal class GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor() : base("OnuIPAddress", "ONU IP Address", "Management ONU IP Address")
		{
		}

		public override IpAddress GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.OnuIPAddress;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, IpAddress value)
		{
			parent.OnuIPAddress = value;
		}
	}

	internal class GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor() : base("OnuNetworkMask", "ONU Network Mask", "Management ONU Mask Address")
		{
		}

		public override IpAddress GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.OnuNetworkMask;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, IpAddress value)
		{
			parent.OnuNetworkMask = value;
		}
	}

	internal class GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor() : base("OnuDefaultGW", "ONU Default Gateway", "Management ONU default Gateway")
		{
		}

		public override IpAddress GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.OnuDefaultGW;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, IpAddress value)
		{
			parent.OnuDefaultGW = value;
		}
	}

	internal class GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor : FieldDescriptor<System.UInt16, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor() : base("DataCVlan", "Data Customer VLAN", "Management Data Customer VLAN")
		{
		}

		public override System.UInt16 GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.DataCVlan;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, System.UInt16 value)
		{
			parent.DataCVlan = value;
		}
	}

	internal class GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor : FieldDescriptor<System.UInt16, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor() : base("DataSVlan", "Data Service VLAN", "Management Data Service VLAN")
		{
		}

		public override System.UInt16 GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.DataSVlan;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, System.UInt16 value)
		{
			parent.DataSVlan = value;
		}
	}

	internal class GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor : FieldDescriptor<System.Byte, GetTelbezo21OnuMxuGlobalParametersResponseBase>
	{
		public GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor() : base("DataPriority", "Data Priority", "Management Data Priority")
		{
		}

		public override System.Byte GetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent)
		{
			return parent.DataPriority;
		}
		public override void SetValue(GetTelbezo21OnuMxuGlobalParametersResponseBase parent, System.Byte value)
		{
			parent.DataPriority = value;
		}
	}
}
