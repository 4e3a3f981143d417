using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Stores ONU GPIO data for persistent use.<para/>
	/// Adds a <see cref="OltCommunication"/> value for add'l utility functions.
	/// </summary>
	public class OnuGpioDataUtil : PackableNotifyBase, ICloneable, IEquatable<OnuGpioDataUtil>
	{
		/// <summary>
		/// May be null when built with the parameterless constructor; TryGet and TrySet pass it
		/// unchanged to TrySend.
		/// </summary>
		private OltCommunication olt;
		private MacAddress onu;
		private uint requestPorts;
		private uint reqPortsStatus;

		/// <summary>
		/// Starts with an empty address and zero ports so Pack and Equals never find a null Onu.
		/// </summary>
		public OnuGpioDataUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			onu = new MacAddress();
			requestPorts = 0;
			reqPortsStatus = 0;
		}
		
		public OnuGpioDataUtil()
			:this((OltCommunication)null)
		{
		}

		
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// An equal value returns early, so no change event fires and null is never
				// rejected when Onu is already null.
				if (value == this.Onu)
					return; 
				
				if (value == null)
					throw new ArgumentNullException();

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));

			}
		}
		
		public uint RequestPorts
		{
			get { return requestPorts; }
			set
			{
				if (value == this.RequestPorts)
					return; 
				
				requestPorts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));

			}
		}
		
		public uint ReqPortsStatus
		{
			get { return reqPortsStatus; }
			set
			{
				if (value == this.ReqPortsStatus)
					return; 
				
				reqPortsStatus = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReqPortsStatus"));

			}
		}
		

		/// <summary>
		/// Re-Initializes this instance on a different OLT connection.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends a <see cref="GetOnuGpioDataRequest"/> message to the OLT and populates
		/// this object with the response.
		/// </summary>
		public void Get()
		{
			var result = TryGet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a <see cref="GetOnuGpioDataRequest"/> message to the OLT and populates
		/// this object with the response.
		/// </summary>
		public GetOnuGpioDataRequest.SendResult TryGet()
		{
			var request = new GetOnuGpioDataRequest();
			request.Onu = Onu;
			request.RequestPorts = RequestPorts;

			// The fields change only on success, so a failed send leaves this object as it was.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Each setter raises PropertyChanged only when the value really changes.
				Onu = result.Response.Onu;
				RequestPorts = result.Response.RequestPorts;
				ReqPortsStatus = result.Response.ReqPortsStatus;
			}
			return result;
		}

		/// <summary>
		/// Sends a <see cref="SetOnuGpioDataRequest"/> message to the OLT and populates
		/// this object with the response.
		/// </summary>
		public void Set()
		{
			var result = TrySet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a <see cref="SetOnuGpioDataRequest"/> message to the OLT and populates
		/// this object with the response.
		/// </summary>
		public SetOnuGpioDataRequest.SendResult TrySet()
		{
			var request = new SetOnuGpioDataRequest();
			request.Onu = Onu;
			request.RequestPorts = RequestPorts;
			request.ReqPortsStatus = ReqPortsStatus;

			var result = request.TrySend(olt);
			// Only Onu and RequestPorts are copied back; ReqPortsStatus keeps the value that was
			// sent.
			if (result.IsSuccess)
			{
				Onu = result.Response.Onu;
				RequestPorts = result.Response.RequestPorts;
			}
			return result;
		}

		#region Clone
		public OnuGpioDataUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own copy of the address.
			var clone = new OnuGpioDataUtil(this.olt);
			clone.Onu = Onu.Clone();
			clone.RequestPorts = RequestPorts;
			clone.ReqPortsStatus = ReqPortsStatus;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion


		#region IEquatable
		public bool Equals(OnuGpioDataUtil other)
		{
			if (object.ReferenceEquals(other, null))
				return false;

			return ((Onu.Equals(other.Onu)) && 
				(RequestPorts.Equals(other.RequestPorts)) && 
				(ReqPortsStatus.Equals(other.ReqPortsStatus)));
		}
		#endregion


		#region IPackable
		/// <summary>
		/// Field order here must match Unpack: address, then two 32-bit ports values.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write(RequestPorts);
			writer.Write(ReqPortsStatus);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each read is wrapped so a short or bad stream names the field that failed.
			try { Onu.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Onu"); }

			try { RequestPorts = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("RequestPorts"); }

			try { ReqPortsStatus = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("ReqPortsStatus"); }

		}
		#endregion


	}
	
}
