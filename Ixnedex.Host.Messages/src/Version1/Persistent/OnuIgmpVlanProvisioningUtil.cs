/*
 * Holds one ONU's IGMP VLAN provisioning, namely its MAC address, the action for unmanaged ONUs
 * and a bounded list of per-VLAN entries, as a bindable object kept in step with an OLT. TryGet
 * sends a Get request keyed by Onu and on success copies all three fields back; TrySet sends all
 * three and copies back only Onu. The setters raise PropertyChanged on change, reject null, and
 * for Vlans require the new list to keep the same entry limits. Pack and Unpack share one layout:
 * Onu, one action byte, one count byte, then that many entries.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.IO;

	using System.ComponentModel;
	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using IPackableStructure = Ixnedex.Host.MessageFramework.IPackableStructure;
	using IMessagePart = Ixnedex.Host.MessageFramework.IMessagePart;
	using IMessage = Ixnedex.Host.MessageFramework.IMessage;
	using IMessageResponse = Ixnedex.Host.MessageFramework.IMessageResponse;
	using IMessageRequest = Ixnedex.Host.MessageFramework.IMessageRequest;
	using IBytePackable = Ixnedex.Host.MessageFramework.IBytePackable;
	using MessageDescriptor = Ixnedex.Host.MessageFramework.MessageDescriptor;
	using IMessageDescriptor = Ixnedex.Host.MessageFramework.IMessageDescriptor;
	using IListFieldInfo = Ixnedex.Host.MessageFramework.IListFieldInfo;
	using PackableBase = Ixnedex.Host.MessageFramework.PackableBase;
	using IFieldDescriptor = Ixnedex.Host.MessageFramework.IFieldDescriptor;
	using IMessageConverter = Ixnedex.Host.MessageFramework.IMessageConverter;
	using Categories = Ixnedex.Host.MessageFramework.Categories;

	using MessageEventArgs = Ixnedex.Host.MessageFramework.MessageEventArgs;
	using MessageEventArgsGeneric = Ixnedex.Host.MessageFramework.MessageEventArgs;
	
	using IPackable = Utilities.IPackable;
	using IHasByteLength = Utilities.IHasByteLength;

	using unsigned = System.UInt32;
	using unsignedlong = System.UInt64;
	using signed = System.Int32;
	using signedlong = System.Int64;
	using int8 = System.SByte;
	using uint8 = System.Byte;
	
	using uint16 = System.UInt16;
	using uint32 = System.UInt32;
	using uint64 = System.UInt64;

	using int16 = System.Int16;
	using int32 = System.Int32;
	using int64 = System.Int64;
	
	using Utilities;

	
	// Auto Included by message VlansCountFieldDescriptor
	using Ixnedex.Host.Messages.Version1.Structures;

	// Persistent section.
	
	public class OnuIgmpVlanProvisioningUtil:PackableNotifyBase, ICloneable, IEquatable<OnuIgmpVlanProvisioningUtil>
	{
		/// <summary>
		/// Connection used by TryGet and TrySet; it is null after the parameterless constructor
		/// until ReInitializeOltConnection is called.
		/// </summary>
		private OltCommunication olt;
		
		private MacAddress onu;
		
		private OnuIgmpVlanGroupAction actionForUnmanaged;
		
		private BoundedList<OnuOneIgmpVlan> vlans;
		
		public OnuIgmpVlanProvisioningUtil(OltCommunication olt)
		{
		   
			ReInitializeOltConnection(olt);
			this.onu = new MacAddress();
			this.actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
			this.vlans = new BoundedList<OnuOneIgmpVlan>();
			
		}
		
		
		public OnuIgmpVlanProvisioningUtil():this(null)
		{
		}
				
		
		// Mac Address assigned to the specified ONU entry
		public MacAddress Onu
		{
			get 
			{ 
				return this.onu; 
			}
			set 
			{ 
				if (value == this.Onu)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}            
				this.onu = value; 
				this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		// Action for all ONUs that are not managed
		public OnuIgmpVlanGroupAction ActionForUnmanaged
		{
			get 
			{ 
				return this.actionForUnmanaged; 
			}
			set 
			{ 
				if (value == this.ActionForUnmanaged)
				{
					return;
				}
				 
				this.actionForUnmanaged = value; 
				this.OnPropertyChanged(new PropertyChangedEventArgs("ActionForUnmanaged"));
			}
		}
		// Per IGMP VLAN information
		
		// Number of elements in Vlans
		public byte VlansCount
		{
			get
			{
				// Worked out from the list on each read rather than stored; the cast narrows it to
				// the single count byte that Pack writes.
				return (byte) this.Vlans.Count;
			}
		}
		public BoundedList<OnuOneIgmpVlan> Vlans
		{
			get 
			{ 
				return this.vlans; 
			}
			set 
			{ 
				// Only the same list instance counts as unchanged here; a different list with
				// equal entries still replaces the field and raises PropertyChanged.
				if (ReferenceEquals(value,this.Vlans))
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}            
				// Every replacement must match the current list's MinimumEntries and
				// MaximumEntries, so the limits of the list made in the constructor carry over to
				// every later list, including those taken from a Get response or a clone.
				if (value.MinimumEntries != this.vlans.MinimumEntries || value.MaximumEntries != this.vlans.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.vlans = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
			}
		}
		
		
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		
		// Try to get the stack to persist this object from the OLT. Returns result of attempt.
		public GetOnuIgmpVlanProvisioningRequest.SendResult TryGet()
		{
			GetOnuIgmpVlanProvisioningRequest get = new GetOnuIgmpVlanProvisioningRequest();
			get.Onu = this.Onu;
			
			GetOnuIgmpVlanProvisioningRequest.SendResult result = get.TrySend(olt);
			if(result.IsSuccess)
			{
				this.Onu = result.Response.Onu;
				
				this.ActionForUnmanaged = result.Response.ActionForUnmanaged;
				
				// The response's list is passed to the Vlans setter, so a response list whose
				// entry limits differ from this object's makes TryGet throw ArgumentException
				// here.
				this.Vlans = result.Response.Vlans;
				
			}
			return result;
		}
		
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		
		// Try to Set the stack to configure this object on the OLT. Returns result of attempt.
		public SetOnuIgmpVlanProvisioningRequest.SendResult TrySet()
		{
			SetOnuIgmpVlanProvisioningRequest set = new SetOnuIgmpVlanProvisioningRequest();
			set.Onu = this.Onu;
			
			set.ActionForUnmanaged = this.ActionForUnmanaged;
			
			set.Vlans = this.Vlans;
			
			SetOnuIgmpVlanProvisioningRequest.SendResult result = set.TrySend(olt);
			if(result.IsSuccess)
			{
				// Only Onu is copied back on success; ActionForUnmanaged and Vlans keep the values
				// that were sent.
				this.Onu = result.Response.Onu;
				
			}
			return result;
		}
		
		public OnuIgmpVlanProvisioningUtil Clone()
		{
			OnuIgmpVlanProvisioningUtil clone = new OnuIgmpVlanProvisioningUtil(this.olt);
			
			clone.Onu = this.Onu.Clone();
						
			clone.ActionForUnmanaged = this.ActionForUnmanaged;
						
			// The cloned list goes through the Vlans setter, so it must report the same entry
			// limits as the new object's empty list.
			clone.Vlans = this.Vlans.Clone();
						
			return clone;
			
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public bool Equals(OnuIgmpVlanProvisioningUtil other)
		{
			// Make sure you're not the same as null.
			if (other == null)
			{
				return false;
			}
			
			// The lists are compared with EntriesEqual, not by reference, and the connection is
			// not compared at all.
			return this.Onu.Equals(other.Onu) &&
				this.ActionForUnmanaged.Equals(other.ActionForUnmanaged) &&
				this.Vlans.EntriesEqual(other.Vlans);
		}
		
		public override void Pack(BinaryWriter writer)
		{			
			this.Onu.Pack(writer);
			
			writer.Write((System.Byte)this.ActionForUnmanaged);
			
			// Example: with two entries this writes the packed Onu, one action byte, the byte 2,
			// then each entry's packed bytes in list order; Unpack reads them back in this same
			// order.
			writer.Write((System.Byte)this.VlansCount);			
			for(int i = 0; i < this.Vlans.Count; i++)
			{				
				this.Vlans[i].Pack(writer);
			}
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any exception while reading the MAC address, not only MessageUnpackException, is
				// reported as a MessageUnpackException naming Onu, and no inner failure path is
				// kept.
				this.Onu.Unpack(reader);
			}
			catch (System.Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			
			try
			{
				// The byte is cast straight to the enum and set through the property, which raises
				// PropertyChanged only if the action changed.
				this.ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte();
			}
			catch (System.Exception)
			{
				throw new MessageUnpackException("ActionForUnmanaged");
			}
			
			// The count is read into a local before the list is touched, so a failed count read
			// leaves the existing entries in place.
			Byte VlansCount_ = 0;
			try
			{
				VlansCount_ = reader.ReadByte();
			}
			catch (System.Exception)
			{
				throw new MessageUnpackException("VlansCount");
			}
			
			try
			{
				// The list is cleared and refilled in place, so no PropertyChanged is raised for
				// Vlans. Example: a count byte of 3 runs the loop three times, each reading one
				// OnuOneIgmpVlan; a count of 0 leaves the list empty.
				this.Vlans.Clear();
				while(this.Vlans.Count < VlansCount_)
				{
					OnuOneIgmpVlan temp = new OnuOneIgmpVlan();
					temp.Unpack(reader);
					this.Vlans.Add(temp);
				}
			}
			catch (MessageUnpackException e)
			{
				// Only MessageUnpackException from an entry is rewrapped with "Vlans" and its
				// failure path; other exceptions pass through unchanged.
				throw new MessageUnpackException("Vlans", e.FailurePath);
			}
			
		}
		
	} // class OnuIgmpVlanProvisioningUtil
	
	
} // namespace
