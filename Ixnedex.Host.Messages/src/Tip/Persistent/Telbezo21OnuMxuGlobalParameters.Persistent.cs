/*
 * Keeps a local copy of the message 594/595 parameters together with a connection object, and
 * moves them to and from the device. TryGet sends a get request for the current TargetOnu and, on
 * success, overwrites all seven properties with the response values. TrySet sends all seven
 * properties in a set request and, on success, updates only TargetOnu from the response. Get and
 * Set call the Try methods and then ThrowErrorExceptions on the result. The connection must be
 * stored by the constructor or by ReInitializeOltConnection before a send. Pack and Unpack use the
 * same layout as the response message.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class Telbezo21OnuMxuGlobalParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21OnuMxuGlobalParametersUtil>
	{
		/// <summary>
		/// Passed to TrySend on every request. Clone hands the same object to the copy, and Equals
		/// ignores it.
		/// </summary>
		private OltCommunication olt;
		private MacAddress targetOnu;
		private IpAddress onuIPAddress;
		private IpAddress onuNetworkMask;
		private IpAddress onuDefaultGW;
		private System.UInt16 dataCVlan;
		private System.UInt16 dataSVlan;
		private System.Byte dataPriority;
		/// <summary>
		/// Stores the connection first, then gives the address fields new instances, so the
		/// properties start non-null.
		/// </summary>
		public Telbezo21OnuMxuGlobalParametersUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			this.targetOnu = new MacAddress();
			this.onuIPAddress = new IpAddress();
			this.onuNetworkMask = new IpAddress();
			this.onuDefaultGW = new IpAddress();
			this.dataCVlan = 0;
			this.dataSVlan = 0;
			this.dataPriority = 0;
		}


		/// <summary>
		/// Leaves the connection null until ReInitializeOltConnection supplies one.
		/// </summary>
		public Telbezo21OnuMxuGlobalParametersUtil() : this(null)
		{
		}
	
		public MacAddress TargetOnu
		{
			get
			{
				return targetOnu;
			}
			set
			{
				// Same rule as in the message classes: an equal value does nothing, null throws,
				// and any other change raises PropertyChanged.
				if(value == TargetOnu)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				targetOnu = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
			}
		}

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
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				onuIPAddress = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuIPAddress"));
			}
		}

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
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				onuNetworkMask = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuNetworkMask"));
			}
		}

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
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				onuDefaultGW = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuDefaultGW"));
			}
		}

		public System.UInt16 DataCVlan
		{
			get
			{
				return dataCVlan;
			}
			set
			{
				if(value == DataCVlan)
				{
					return;
				}
				dataCVlan = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataCVlan"));
			}
		}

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
	
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Throws through ThrowErrorExceptions instead of returning the SendResult.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Only TargetOnu goes into the request. The six other values come from the device and
		/// replace the local ones only when IsSuccess is true. On failure the local values are left
		/// as they were.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersRequest.SendResult TryGet()
		{			
			GetTelbezo21OnuMxuGlobalParametersRequest request = new GetTelbezo21OnuMxuGlobalParametersRequest();			
			request.TargetOnu = TargetOnu;

			GetTelbezo21OnuMxuGlobalParametersRequest.SendResult result = request.TrySend(this.olt);
			if(result.IsSuccess)
			{
				// Assigns the response's address objects directly, without Clone, and each setter
				// raises PropertyChanged for any value that changed.
				this.TargetOnu = result.Response.TargetOnu;
				this.OnuIPAddress = result.Response.OnuIPAddress;
				this.OnuNetworkMask = result.Response.OnuNetworkMask;
				this.OnuDefaultGW = result.Response.OnuDefaultGW;
				this.DataCVlan = result.Response.DataCVlan;
				this.DataSVlan = result.Response.DataSVlan;
				this.DataPriority = result.Response.DataPriority;
			}
			return result;
		}


		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the current values of all seven properties. A failed send leaves them unchanged.
		/// </summary>
		public SetTelbezo21OnuMxuGlobalParametersRequest.SendResult TrySet()
		{			
			SetTelbezo21OnuMxuGlobalParametersRequest request = new SetTelbezo21OnuMxuGlobalParametersRequest();			
			request.TargetOnu = TargetOnu;
			request.OnuIPAddress = OnuIPAddress;
			request.OnuNetworkMask = OnuNetworkMask;
			request.OnuDefaultGW = OnuDefaultGW;
			request.DataCVlan = DataCVlan;
			request.DataSVlan = DataSVlan;
			request.DataPriority = DataPriority;

			SetTelbezo21OnuMxuGlobalParametersRequest.SendResult result = request.TrySend(this.olt);
			// The set response is used only to refresh TargetOnu.
			if(result.IsSuccess)
			{
				this.TargetOnu = result.Response.TargetOnu;
			}
			return result;
		}
		/// <summary>
		/// Shares the connection with the original. The addresses are copied through Clone and the
		/// numbers by value.
		/// </summary>
		public Telbezo21OnuMxuGlobalParametersUtil Clone()
		{
			Telbezo21OnuMxuGlobalParametersUtil clone = new Telbezo21OnuMxuGlobalParametersUtil(olt);
			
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
			return Clone();
		}
		/// <summary>
		/// Compares the seven parameter fields and leaves the connection out, so two utilities
		/// bound to different connections can still be equal.
		/// </summary>
		public bool Equals(Telbezo21OnuMxuGlobalParametersUtil other)
		{
			if(other == null)
			{
				return false;
			}
			return
				TargetOnu.Equals(other.TargetOnu) &&
				OnuIPAddress.Equals(other.OnuIPAddress) &&
				OnuNetworkMask.Equals(other.OnuNetworkMask) &&
				OnuDefaultGW.Equals(other.OnuDefaultGW) &&
				DataCVlan.Equals(other.DataCVlan) &&
				DataSVlan.Equals(other.DataSVlan) &&
				DataPriority.Equals(other.DataPriority);
		}		

		

		/// <summary>
		/// Field order and sizes match the response message's Pack, so the buffers written by the
		/// two are interchangeable.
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
		/// Reads in Pack's order and fills the addresses in place. Each failure is wrapped as a
		/// MessageUnpackException naming the field.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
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
	}
}
