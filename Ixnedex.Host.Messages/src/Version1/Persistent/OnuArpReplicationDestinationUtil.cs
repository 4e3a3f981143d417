/*
 * Holds an ONU port and its ARP replication destination bitmap as a bindable object that can be
 * read from and written to an OLT. TryGet and TrySet build Get and Set request messages from the
 * current fields, send them over the stored connection, and on success copy response fields back
 * through the property setters, which raise PropertyChanged only when a value changes. Get and Set
 * wrap these and throw on failure. Pack and Unpack write and read OnuPort followed by DestBmp, so
 * both must keep that order.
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
	

	
	// Auto Included by message DestBmpFieldDescriptor
	using Ixnedex.Host.Messages.Version1.Structures;

	// Persistent section.
	
	public class OnuArpReplicationDestinationUtil:PackableNotifyBase, ICloneable, IEquatable<OnuArpReplicationDestinationUtil>
	{
		/// <summary>
		/// Connection used by TryGet and TrySet; it is null after the parameterless constructor and
		/// must be set through ReInitializeOltConnection before sending, since sending calls a
		/// method on it.
		/// </summary>
		private OltCommunication olt;
		
		private PortLabel onuPort;
		
		private ushort destBmp;
		
		public OnuArpReplicationDestinationUtil(OltCommunication olt)
		{
		   
			ReInitializeOltConnection(olt);
			this.onuPort = new PortLabel();
			this.destBmp = 0;
			
		}
		
		
		public OnuArpReplicationDestinationUtil():this(null)
		{
		}
				
		
		// ONU port
		public PortLabel OnuPort
		{
			get 
			{ 
				return this.onuPort; 
			}
			set 
			{ 
				// Returning early on an equal value avoids raising PropertyChanged for a no-op
				// assignment; because this check runs first, null reaches the
				// ArgumentNullException only when == does not report it equal to the current port.
				if (value == this.OnuPort)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}            
				this.onuPort = value; 
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}
		// Destination bitmap (user ports on port 0, links on port 1-N
		public ushort DestBmp
		{
			get 
			{ 
				return this.destBmp; 
			}
			set 
			{ 
				if (value == this.DestBmp)
				{
					return;
				}
				 
				this.destBmp = value; 
				this.OnPropertyChanged(new PropertyChangedEventArgs("DestBmp"));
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
		public GetOnuArpReplicationDestinationRequest.SendResult TryGet()
		{
			GetOnuArpReplicationDestinationRequest get = new GetOnuArpReplicationDestinationRequest();
			get.OnuPort = this.OnuPort;
			
			// On success, the request's SendResult has already compared the response OnuPort with
			// the request OnuPort and thrown IDFieldMismatchException if they differ.
			GetOnuArpReplicationDestinationRequest.SendResult result = get.TrySend(olt);
			if(result.IsSuccess)
			{
				this.OnuPort = result.Response.OnuPort;
				
				this.DestBmp = result.Response.DestBmp;
				
			}
			return result;
		}
		
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		
		// Try to Set the stack to configure this object on the OLT. Returns result of attempt.
		public SetOnuArpReplicationDestinationRequest.SendResult TrySet()
		{
			SetOnuArpReplicationDestinationRequest set = new SetOnuArpReplicationDestinationRequest();
			set.OnuPort = this.OnuPort;
			
			set.DestBmp = this.DestBmp;
			
			SetOnuArpReplicationDestinationRequest.SendResult result = set.TrySend(olt);
			// Only OnuPort is copied back on success; DestBmp keeps the local value that was sent.
			if(result.IsSuccess)
			{
				this.OnuPort = result.Response.OnuPort;
				
			}
			return result;
		}
		
		public OnuArpReplicationDestinationUtil Clone()
		{
			// The clone uses the same connection but is given a cloned OnuPort rather than this
			// object's instance.
			OnuArpReplicationDestinationUtil clone = new OnuArpReplicationDestinationUtil(this.olt);
			
			clone.OnuPort = this.OnuPort.Clone();
						
			clone.DestBmp = this.DestBmp;
						
			return clone;
			
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public bool Equals(OnuArpReplicationDestinationUtil other)
		{
			// Make sure you're not the same as null.
			if (other == null)
			{
				return false;
			}
			
			// The connection takes no part in equality, so two objects bound to different OLTs
			// with the same port and bitmap compare equal.
			return this.OnuPort.Equals(other.OnuPort) &&				
				this.DestBmp.Equals(other.DestBmp);
		}
		
		public override void Pack(BinaryWriter writer)
		{			
			this.OnuPort.Pack(writer);
			
			writer.Write((System.UInt16) this.DestBmp);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Only MessageUnpackException is caught and rewrapped with "OnuPort" and the inner
				// failure path; other exceptions pass through. The port is filled in place, so no
				// PropertyChanged is raised for it.
				this.OnuPort.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("OnuPort", e.FailurePath);
			}
			
			try
			{
				// Any failure reading the two bytes, such as end of stream, becomes a
				// MessageUnpackException naming DestBmp; the value goes through the setter, so
				// PropertyChanged fires if it changed.
				this.DestBmp = reader.ReadUInt16();
			}
			catch (System.Exception)
			{
				throw new MessageUnpackException("DestBmp");
			}
			
		}
		
	} // class OnuArpReplicationDestinationUtil
	
	
} // namespace
