using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get/Set ONU GPIO Mode
	/// </summary>
	public class GetOnuGpioModeResponseBase : PackableNotifyBase, IEquatable<GetOnuGpioModeResponseBase>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GetOnuGpioModeResponseBase() : base()
		{
			// Onu must start non-null because Pack and Unpack use it without a check; Alerts
			// starts at zero.
			this.onu = new MacAddress();
			this.alerts = 0;
		}
		#endregion
		#region Full Constructor
		/// <summary>
		/// Fully parameterized constructor.
		/// </summary>
		/// <param name="onu">Onu.</param>
		/// <param name="alerts">Alerts.</param>
		public GetOnuGpioModeResponseBase(MacAddress onu, UInt32 alerts) : this()
		{
			Onu = onu;
			Alerts = alerts;
		}
		#endregion
		#endregion

		#region Member Variables
		private MacAddress onu;
		private UInt32 alerts;
		#endregion

		#region Public Properties
		/// <summary>
		/// specifies the ONU mac which is controlled.
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				if(value == this.Onu)
				{
					return;
				}
				// The equality check runs first, so this only throws when a null would replace a
				// non-null address.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				this.onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		/// <summary>
		/// specifies which alert to enabled, 0b0001 = Disable SFP ?TX_FAULT?.
		/// </summary>
		public UInt32 Alerts
		{
			get { return alerts; }
			set
			{
				if(value == this.Alerts)
				{
					return;
				}
				this.alerts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Alerts"));
			}
		}
		#endregion

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetOnuGpioModeResponseBase other)
		{
			if(other == null)
			{
				return false;
			}
			if(Onu.Equals(other.Onu))
			{
				return Alerts.Equals(other.Alerts);
			}
			return false;
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Onu.Pack(writer);
			// Alerts is written as 4 bytes, little-endian.
			writer.Write(Alerts);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Failures are wrapped per field so the error names Onu or Alerts.
				Onu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			try
			{
				Alerts = reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Alerts");
			}
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			// 6 bytes for Onu and 4 for Alerts: 10 in all.
			bytes += 6;
			bytes += 4;
			return bytes;
		}
	}
}
