/*
 * Holds the two fields of the Get response, TargetOnu and PonNumber, and raises a property-change
 * notification when either one actually changes. Its wire layout is the packed MAC followed by one
 * byte for the PON number. Pack writes it, Unpack reads it in the same order, and GetByteLength
 * counts it as 6 + 1 = 7 bytes.
 */
using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21ActivePonInterfaceAdministrationResponseBase :
		PackableNotifyBase,
		IEquatable<GetTelbezo21ActivePonInterfaceAdministrationResponseBase>
	{
		#region Properties

		private MacAddress targetOnu;
		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				// Reassigning the same value is ignored; past that check a null value throws
				// ArgumentNullException.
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


		#region Construct
		
		public GetTelbezo21ActivePonInterfaceAdministrationResponseBase()
		{
			targetOnu = new MacAddress();
			ponNumber = 0;
		}
		
		public GetTelbezo21ActivePonInterfaceAdministrationResponseBase(
			MacAddress targetOnu,
			byte ponNumber
			) : this()
		{
			TargetOnu = targetOnu;
			PonNumber = ponNumber;
		}

		#endregion


		#region Equality

		public bool Equals(GetTelbezo21ActivePonInterfaceAdministrationResponseBase other)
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
		/// Reads fields in the order Pack writes them. The MAC is read into the existing instance,
		/// while PonNumber goes through its setter and may raise a change event. Any read error
		/// becomes a MessageUnpackException naming the failing field.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Local fields:
			try { TargetOnu.Unpack(reader); }
			catch (Exception ex) { throw new MessageUnpackException("TargetOnu"); }
			try { PonNumber = reader.ReadByte(); }
			catch (Exception ex) { throw new MessageUnpackException("PonNumber"); }

		}

		public virtual int GetByteLength()
		{
			int length = 0;

			// Local fields:
			length += 6; // TargetOnu
			length += 1; // PonNumber

			return length;
		}
		
		#endregion
		

	}
}
