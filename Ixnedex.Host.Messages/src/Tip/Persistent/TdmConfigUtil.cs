/*
 * Keeps a change-notifying copy of one port's TDM configuration, tied to an OltCommunication
 * connection. The Port value selects the port. TryGet sends it in a GetTdmConfigRequest and, on
 * success, takes the port and six settings from the response. TrySet sends all seven values and,
 * on success, takes back only the Port. Pack and Unpack serialize the port through its own
 * methods, followed by 18 bytes of settings.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class TdmConfigUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<TdmConfigUtil>
	{
		private OltCommunication olt;
		/// <summary>
		/// Never null: the constructor creates one, and the setter throws on a null assignment.
		/// </summary>
		private Utilities.PortLabel port;
		private uint timeBaseDivisior;
		private uint tdmLinkInterval;
		private uint extraInterval;
		private bool extraPeriodEnabled;
		private bool tdmLinkedModeEnabled;
		private uint slaMessageUnit;
		#region Constructors
		/// <summary>
		/// Unlike the PPPoE holder, the numeric settings start at fixed non-zero defaults, and a
		/// fresh instance compares equal only to another one with the same values.
		/// </summary>
		public TdmConfigUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			port = new Utilities.PortLabel();
			timeBaseDivisior = 357913941;
			tdmLinkInterval = 5120;
			extraInterval = 2034;
			extraPeriodEnabled = false;
			tdmLinkedModeEnabled = false;
			slaMessageUnit = 250000;
		}
		/// <summary>
		/// Chains with a null connection, which must be replaced through ReInitializeOltConnection
		/// before any Get or Set.
		/// </summary>
		public TdmConfigUtil()
			: this(null)
		{
		}
		#endregion
		#region Structure Properties
		/// <summary>
		/// The equality check runs before the null check. A null value that does not compare equal
		/// to the current port reaches the ArgumentNullException, and port keeps its old value.
		/// </summary>
		public Utilities.PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == Port)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		/// <summary>
		/// Uses the same change-only notification pattern as the other properties. The name is kept
		/// exactly as it is used in the messages.
		/// </summary>
		public uint TimeBaseDivisior
		{
			get { return timeBaseDivisior; }
			set
			{
				if (value == TimeBaseDivisior)
				{
					return;
				}
				timeBaseDivisior = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimeBaseDivisior"));
			}
		}
		public uint TdmLinkInterval
		{
			get { return tdmLinkInterval; }
			set
			{
				if (value == TdmLinkInterval)
				{
					return;
				}
				tdmLinkInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TdmLinkInterval"));
			}
		}
		public uint ExtraInterval
		{
			get { return extraInterval; }
			set
			{
				if (value == ExtraInterval)
				{
					return;
				}
				extraInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExtraInterval"));
			}
		}
		public bool ExtraPeriodEnabled
		{
			get { return extraPeriodEnabled; }
			set
			{
				if (value == ExtraPeriodEnabled)
				{
					return;
				}
				extraPeriodEnabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExtraPeriodEnabled"));
			}
		}
		public bool TdmLinkedModeEnabled
		{
			get { return tdmLinkedModeEnabled; }
			set
			{
				if (value == TdmLinkedModeEnabled)
				{
					return;
				}
				tdmLinkedModeEnabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TdmLinkedModeEnabled"));
			}
		}
		public uint SlaMessageUnit
		{
			get { return slaMessageUnit; }
			set
			{
				if (value == SlaMessageUnit)
				{
					return;
				}
				slaMessageUnit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SlaMessageUnit"));
			}
		}
		#endregion
		#region Utility Methods
		/// <summary>
		/// Replaces only the connection. The configuration values are not touched.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		#endregion
		#region Tip.GetTdmConfig
		/// <summary>
		/// Runs TryGet and throws on an error result.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// The current Port is put in the request before sending. On failure nothing changes. On
		/// success Port is replaced by the response's port and the six settings are assigned
		/// through their setters.
		/// </summary>
		public GetTdmConfigRequest.SendResult TryGet()
		{
			GetTdmConfigRequest request = new GetTdmConfigRequest();
			request.Port = Port;
			GetTdmConfigRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Port = result.Response.Port;
				TimeBaseDivisior = result.Response.TimeBaseDivisior;
				TdmLinkInterval = result.Response.TdmLinkInterval;
				ExtraInterval = result.Response.ExtraInterval;
				ExtraPeriodEnabled = result.Response.ExtraPeriodEnabled;
				TdmLinkedModeEnabled = result.Response.TdmLinkedModeEnabled;
				SlaMessageUnit = result.Response.SlaMessageUnit;
			}
			return result;
		}
		#endregion
		#region Tip.SetTdmConfig
		/// <summary>
		/// Runs TrySet and throws on an error result.
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// On success only Port is taken from the response. The other six values stay as they were
		/// sent.
		/// </summary>
		public SetTdmConfigRequest.SendResult TrySet()
		{
			SetTdmConfigRequest request = new SetTdmConfigRequest();
			request.Port = Port;
			request.TimeBaseDivisior = TimeBaseDivisior;
			request.TdmLinkInterval = TdmLinkInterval;
			request.ExtraInterval = ExtraInterval;
			request.ExtraPeriodEnabled = ExtraPeriodEnabled;
			request.TdmLinkedModeEnabled = TdmLinkedModeEnabled;
			request.SlaMessageUnit = SlaMessageUnit;
			SetTdmConfigRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Port = result.Response.Port;
			}
			return result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Uses Port.Clone() rather than assigning Port directly. The clone keeps the same
		/// connection.
		/// </summary>
		public TdmConfigUtil Clone()
		{
			TdmConfigUtil result = new TdmConfigUtil(olt);
			result.Port = Port.Clone();
			result.TimeBaseDivisior = TimeBaseDivisior;
			result.TdmLinkInterval = TdmLinkInterval;
			result.ExtraInterval = ExtraInterval;
			result.ExtraPeriodEnabled = ExtraPeriodEnabled;
			result.TdmLinkedModeEnabled = TdmLinkedModeEnabled;
			result.SlaMessageUnit = SlaMessageUnit;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region IEquatable<TdmConfigUtil> Members
		/// <summary>
		/// Port is compared with its own Equals. The remaining six values must all match before
		/// return true is reached. The connection is ignored.
		/// </summary>
		public bool Equals(TdmConfigUtil other)
		{
			if (other == null)
			{
				return false;
			}
			if (Port.Equals(other.Port))
			if (TimeBaseDivisior.Equals(other.TimeBaseDivisior))
			if (TdmLinkInterval.Equals(other.TdmLinkInterval))
			if (ExtraInterval.Equals(other.ExtraInterval))
			if (ExtraPeriodEnabled.Equals(other.ExtraPeriodEnabled))
			if (TdmLinkedModeEnabled.Equals(other.TdmLinkedModeEnabled))
			if (SlaMessageUnit.Equals(other.SlaMessageUnit))
			return true;
			return false;
		}
		#endregion
		#region IBytePackable Members
		/// <summary>
		/// The port's own Pack runs first. Then come three uints (12 bytes), two bools (one byte
		/// each with BinaryWriter) and a final uint, 18 bytes in all.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			writer.Write(TimeBaseDivisior);
			writer.Write(TdmLinkInterval);
			writer.Write(ExtraInterval);
			writer.Write(ExtraPeriodEnabled);
			writer.Write(TdmLinkedModeEnabled);
			writer.Write(SlaMessageUnit);
		}
		/// <summary>
		/// Port.Unpack fills the existing port object without going through the Port setter, so it
		/// raises no PropertyChanged for Port. The other fields are assigned through their setters.
		/// Any failed read becomes a MessageUnpackException naming the field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}
			try
			{
				TimeBaseDivisior = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimeBaseDivisior");
			}
			try
			{
				TdmLinkInterval = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TdmLinkInterval");
			}
			try
			{
				ExtraInterval = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ExtraInterval");
			}
			try
			{
				// BinaryReader.ReadBoolean consumes one byte and returns true for any non-zero
				// value.
				ExtraPeriodEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ExtraPeriodEnabled");
			}
			try
			{
				TdmLinkedModeEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TdmLinkedModeEnabled");
			}
			try
			{
				SlaMessageUnit = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SlaMessageUnit");
			}
		}
		#endregion
	}
}
