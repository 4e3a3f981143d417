/*
 * Keeps a local copy of one ONU's active PON interface administration, TargetOnu and PonNumber,
 * and syncs it with the OLT over a stored connection. TryGet sends a Get request keyed by
 * TargetOnu and, on success, copies the response's fields into this object. TrySet sends a Set
 * request carrying both fields and, on success, takes back only TargetOnu. Get and Set are the
 * throwing variants. The connection can be replaced through ReInitializeOltConnection and is left
 * out of equality and packing.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using SendResult = Ixnedex.Host.Messages.Tip.GetTelbezo21ActivePonInterfaceAdministrationRequest.SendResult;
using SetRequest = Ixnedex.Host.Messages.Tip.SetTelbezo21ActivePonInterfaceAdministrationRequest;
using SetSendResult = Ixnedex.Host.Messages.Tip.SetTelbezo21ActivePonInterfaceAdministrationRequest.SendResult;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class Telbezo21ActivePonInterfaceAdministrationUtil :
		PackableNotifyBase,
		ICloneable,
		IEquatable<Telbezo21ActivePonInterfaceAdministrationUtil>
	{
		#region Fields
		private OltCommunication olt;
		#endregion
		#region Local Fields

		private MacAddress targetOnu;
		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == TargetOnu) return;
				if (value == null) throw new ArgumentNullException();
				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		
		private byte ponNumber;
		/// <summary>
		/// Active PON Port Number
		/// </summary>
		public byte PonNumber
		{
			get	{ return ponNumber; }
			set
			{
				if (value == PonNumber) return;
				ponNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PonNumber"));
			}
		}
		#endregion





		#region Construction

		/// <summary>
		/// Null is accepted for the connection, and the parameterless constructor relies on that; a
		/// connection has to be supplied before Get or Set.
		/// </summary>
		public Telbezo21ActivePonInterfaceAdministrationUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);			
			targetOnu = new MacAddress();
			ponNumber = 0;
		}

		public Telbezo21ActivePonInterfaceAdministrationUtil() : this(null)
		{
		}

		#endregion


		#region OLT Connection

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		#endregion


		#region Get

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// The request's SendResult has already rejected a successful response for another ONU, so
		/// the values copied here belong to the requested TargetOnu. Assigning through the setters
		/// raises change events only for values that differ. On failure the local fields stay as
		/// they were.
		/// </summary>
		public SendResult TryGet()
		{
			GetTelbezo21ActivePonInterfaceAdministrationRequest request = new GetTelbezo21ActivePonInterfaceAdministrationRequest();
			
			// Set ID fields in request:
			request.TargetOnu = TargetOnu;
			// Send request and get result:
			SendResult result = request.TrySend(olt);
			
			// If successful, update our local fields:
			if (result.IsSuccess)
			{
				TargetOnu = result.Response.TargetOnu;
				PonNumber = result.Response.PonNumber;
			}
			
			return result;
		}
		#endregion


		#region SET

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// PonNumber is sent from the local field and is not refreshed from the reply, so after a
		/// successful Set it keeps the value that was written.
		/// </summary>
		public SetSendResult TrySet()
		{
			SetRequest request = new SetRequest();
			
			// Set ID fields in request:
			request.TargetOnu = TargetOnu;
			// Set other fields in request:
			request.PonNumber = PonNumber;
			
			// Send request and get result:
			SetSendResult result = request.TrySend(olt);
			
			// If successful, update our local fields:
			if (result.IsSuccess)
			{
				TargetOnu = result.Response.TargetOnu;
			}
			
			return result;
		}
		#endregion


		#region Clone

		/// <summary>
		/// The copy shares the same connection but gets its own cloned TargetOnu.
		/// </summary>
		public Telbezo21ActivePonInterfaceAdministrationUtil Clone()
		{
			Telbezo21ActivePonInterfaceAdministrationUtil item = new Telbezo21ActivePonInterfaceAdministrationUtil(olt);
			
			// Clone local fields:
			item.TargetOnu = TargetOnu.Clone();
			item.PonNumber = PonNumber;

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion


		#region Equality

		public bool Equals(Telbezo21ActivePonInterfaceAdministrationUtil other)
		{
			if (other == null)
				return false;
			
			return
				TargetOnu.Equals(other.TargetOnu) &&
				PonNumber.Equals(other.PonNumber);
		}
		#endregion


		#region Pack/Unpack

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Local fields:
			TargetOnu.Pack(writer);
			writer.Write(PonNumber);

		}

		/// <summary>
		/// Reads back the layout Pack writes, MAC then PON byte, and wraps any failure in a
		/// MessageUnpackException named after the field; the connection is not part of it.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Local fields:
			try { TargetOnu.Unpack(reader); }
			catch (Exception ex) { throw new MessageUnpackException("TargetOnu"); }
			try { PonNumber = reader.ReadByte(); }
			catch (Exception ex) { throw new MessageUnpackException("PonNumber"); }

		}
		#endregion




	}


}
