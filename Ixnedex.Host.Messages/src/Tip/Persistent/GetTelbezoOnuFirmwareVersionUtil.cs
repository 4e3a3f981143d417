#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>Util class for calling <see cref='GetTelbezoOnuFirmwareVersion'/></summary>
	public class GetTelbezoOnuFirmwareVersionUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuFirmwareVersionUtil>
	{
		private MacAddress onuMac;
		private TelbezoOnuFirmwareVersionParams param;
	
		private OltCommunication olt;
	

		/// <summary>Default constructor</summary>
		public GetTelbezoOnuFirmwareVersionUtil(OltCommunication olt)
		{
			// A null connection is allowed here, so the parameterless constructor works. Sending
			// before a connection is set will pass null to the request.
			ReInitializeOltConnection(olt);
		
			onuMac = new MacAddress();
			param = new TelbezoOnuFirmwareVersionParams();
		}

		/// <summary>Default constructor</summary>
		public GetTelbezoOnuFirmwareVersionUtil() : this(null) {}

		/// <summary>Gets and sets the value <see cref='OnuMac'/></summary>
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
		/// <summary>Gets and sets the value <see cref='Param'/></summary>
		public TelbezoOnuFirmwareVersionParams Param
		{
			get { return param; }
			set
			{
				if (value == Param) return;
				if (value == null) throw new ArgumentNullException();
				
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		/// <summary>Sets the Olt connection used for sending the message</summary>
		public void ReInitializeOltConnection ( OltCommunication olt )
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends the message to an Olt and waits for a response. Throws OltCommunicationException on failure.
		/// </summary>
		public void Get ( )
		{
			// Same as TryGet, except that any error in the result becomes an exception.
			TryGet().ThrowErrorExceptions();
		}


		/// <summary>
		/// Tries to send the message to an Olt. Doesn't throw OltCommunicationException on failure.
		/// </summary>
		public GetTelbezoOnuFirmwareVersionRequest.SendResult TryGet ( )
		{
			var request = new GetTelbezoOnuFirmwareVersionRequest();
			// Only the MAC goes out in the request. Param is filled from the reply alone.
			request.OnuMac = OnuMac;
			var result = request.TrySend(olt);
			// On failure both properties keep their previous values, so stale data can remain
			// after a failed call.
			if (result.IsSuccess)
			{
				// Both properties take the response's instances rather than copies, so later
				// changes to the response show through here.
				OnuMac = result.Response.OnuMac;
				Param = result.Response.Param;
			}
			return result;

		}

		/// <summary>Creates a deep copy of this object</summary>
		public GetTelbezoOnuFirmwareVersionUtil Clone()
		{
			// The clone shares the same connection object. Only the MAC and parameters are
			// deep-copied.
			var ret = new GetTelbezoOnuFirmwareVersionUtil(olt);
			ret.OnuMac = OnuMac.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>Tests to see if another GetTelbezoOnuFirmwareVersionUtil object is equal to this one</summary>
		public bool Equals ( GetTelbezoOnuFirmwareVersionUtil other )
		{
			if(other == null) return false;
			return (
				OnuMac.Equals(other.OnuMac) &&
				Param.Equals(other.Param) &&
				true
			);
		}

		#region Messages

		/// <summary>Packs the message into a binary writer object</summary>
		public override void Pack ( BinaryWriter writer )
		{
			OnuMac.Pack(writer);
			Param.Pack(writer);
		}

		/// <summary>Unpacks the message from a binary reader object</summary>
		public override void Unpack ( BinaryReader reader )
		{
			try { OnuMac.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuMac"); }
			
			try { Param.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
		}
		#endregion
	}
}

#pragma warning restore 1591
