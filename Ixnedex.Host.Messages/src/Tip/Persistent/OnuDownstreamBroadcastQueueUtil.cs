using OltCommunicationLib;
using Utilities;
using System;
using System.CodeDom.Compiler;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Queue for ONU downstream broadcast/multicast
	/// </summary>
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class OnuDownstreamBroadcastQueueUtil : PackableNotifyBase, ICloneable, IEquatable<OnuDownstreamBroadcastQueueUtil>
	{
		private OltCommunication olt;
		private MacAddress onuMac;
		private BoundedList<byte> queues;

		/// <summary>
		/// Initializes a new instance of the OnuDownstreamBroadcastQueueUtil class.
		/// </summary>
		/// <param name="olt">The connection to use to communicate with the OLT</param>
		public OnuDownstreamBroadcastQueueUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			onuMac = new MacAddress();
			queues = new BoundedList<byte>();
		}
		
		/// <summary>
		/// Initializes a new instance of the OnuDownstreamBroadcastQueueUtil class without an OLT connection.
		/// </summary>
		public OnuDownstreamBroadcastQueueUtil() : this(null) {}
		
		
		/// <summary>
		/// ONU MAC. ONU to configure
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				if (value == OnuMac) return;
				if (value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		
		/// <summary>
		/// Number of elements in Queues
		/// </summary>
		public byte QueuesCount
		{
			get { return (byte) Queues.Count; }
		}
		
		
		/// <summary>
		/// Downstream broadcast queue per port
		/// </summary>
		public BoundedList<byte> Queues
		{
			get { return queues; }
			set
			{
				if (value == Queues) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != queues.MinimumEntries || value.MaximumEntries != queues.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				queues = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Queues"));
			}
		}

		/// <summary>
		/// Reinitializes the OLT connection that this utility uses
		/// </summary>
		/// <param name="olt">The new OLT connection to use</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Gets the values in this message from the OLT
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Gets the values in this message from the OLT
		/// </summary>
		/// <returns>The result of the message transaction</returns>
		public GetOnuDownstreamBroadcastQueueRequest.SendResult TryGet()
		{
			GetOnuDownstreamBroadcastQueueRequest request = new GetOnuDownstreamBroadcastQueueRequest();
			request.OnuMac = OnuMac;
			GetOnuDownstreamBroadcastQueueRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				OnuMac = result.Response.OnuMac;
				Queues = result.Response.Queues;
			}
			
			return result;
		}
		
		/// <summary>
		/// Sets the values in this message to the OLT
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Sets the values in this message to the OLT
		/// </summary>
		/// <returns>The result of the message transaction</returns>
		public SetOnuDownstreamBroadcastQueueRequest.SendResult TrySet()
		{
			SetOnuDownstreamBroadcastQueueRequest request = new SetOnuDownstreamBroadcastQueueRequest();
			request.OnuMac = OnuMac;
			request.Queues = Queues;
			SetOnuDownstreamBroadcastQueueRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				OnuMac = result.Response.OnuMac;
			}
			
			return result;
		}
		
		
		
		/// <summary>
		/// Create a copy of this message
		/// </summary>
		/// <returns>A copy of this message</returns>
		public OnuDownstreamBroadcastQueueUtil Clone()
		{
			OnuDownstreamBroadcastQueueUtil newobj = new OnuDownstreamBroadcastQueueUtil(olt);
			newobj.OnuMac = OnuMac.Clone();
			newobj.Queues = Queues.Clone();
			return newobj;
		}
		
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(OnuDownstreamBroadcastQueueUtil other)
		{
			if (other == null) return false;
			return OnuMac.Equals(other.OnuMac) && Queues.EntriesEqual(other.Queues);
		}

		// Packing
		/// <summary>
		/// Serializes this message to a byte array
		/// </summary>
		/// <param name="writer">A binary stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
			writer.Write(QueuesCount);
			for (int i = 0; i < Queues.Count; i++)
				writer.Write(Queues[i]);
		}

		/// <summary>
		/// Deserializes this message from a byte array
		/// </summary>
		/// <param name="reader">A binary stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}

			byte queuesCount = 0;
			try
			{
				queuesCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QueuesCount");
			}

			try
			{
				Queues.Clear();
				while (Queues.Count < queuesCount)
				{
					byte tempQueues = reader.ReadByte();
					Queues.Add(tempQueues);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Queues");
			}
		}
	}
}
