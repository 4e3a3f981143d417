using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Provides a simple class to allow easily getting / setting the values of GetTelbezoMxuManageGlobalParameterIPv6.
	/// </summary>
	public class TelbezoMxuManageGlobalParameterIPv6Util : PackableNotifyBase, ICloneable, IEquatable<TelbezoMxuManageGlobalParameterIPv6Util>
	{
		#region Attributes

		/// <summary>
		/// This helper holds one unit's IPv6 management settings plus the controller connection
		/// used by Get and Set. The connection may be null when built with the parameterless
		/// constructor, and is then only usable after ReInitializeOltConnection.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;
		private MacAddress linkMac;
		private Ipv6Address mngIpAddrIpv6;
		private uint ipv6Prefix;
		private Ipv6Address mngDefaultGWIpv6;
		private ushort mngDataCVlan;
		private ushort mngDataSVlan;
		private byte mngDataPriority;

		#endregion Attributes

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoMxuManageGlobalParameterIPv6Util"/> class.
		/// </summary>
		/// <param name="olt">The olt that all messages sent through this class will be sent to.</param>
		public TelbezoMxuManageGlobalParameterIPv6Util(OltCommunicationLib.OltCommunication olt)
		{
			// The address fields start as fresh empty objects, not null. The property setters
			// reject null, and Pack, Equals and Clone dereference these fields without checks.
			ReInitializeOltConnection(olt);
			linkMac = new MacAddress();
			mngIpAddrIpv6 = new Ipv6Address();
			ipv6Prefix = 0;
			mngDefaultGWIpv6 = new Ipv6Address();
			mngDataCVlan = 0;
			mngDataSVlan = 0;
			// 5 matches the default declared by the response's priority field descriptor.
			mngDataPriority = 5;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoMxuManageGlobalParameterIPv6Util"/> class.
		/// </summary>
		public TelbezoMxuManageGlobalParameterIPv6Util() : this(null){}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets or sets the LinkMac property.
		/// </summary>
		/// <value>
		/// The link mac.
		/// </value>
		public MacAddress LinkMac
		{
			get
			{
				return linkMac;
			}
			set
			{
				// Equal values return before the null check, so assigning an unchanged value
				// raises no PropertyChanged event.
				if (value == LinkMac) { return; }
				// Null is refused because Pack, Clone and Equals call members on this object
				// directly.
				if (value == null) { throw new ArgumentNullException(); }
				
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		/// <summary>
		/// Gets or sets the MngIpAddrIpv6 property.
		/// </summary>
		/// <value>
		/// The mng ip addr ipv6.
		/// </value>
		public Ipv6Address MngIpAddrIpv6
		{
			get
			{
				return mngIpAddrIpv6;
			}
			set
			{
				if (value == MngIpAddrIpv6) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				mngIpAddrIpv6 = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MngIpAddrIpv6"));
			}
		}

		/// <summary>
		/// Gets or sets the Ipv6Prefix property.
		/// </summary>
		/// <value>
		/// The ipv6 prefix.
		/// </value>
		public uint Ipv6Prefix
		{
			get
			{
				return ipv6Prefix;
			}
			set
			{
				if (value == Ipv6Prefix) { return; }
				
				
				ipv6Prefix = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ipv6Prefix"));
			}
		}

		/// <summary>
		/// Gets or sets the MngDefaultGWIpv6 property.
		/// </summary>
		/// <value>
		/// The mng default G W ipv6.
		/// </value>
		public Ipv6Address MngDefaultGWIpv6
		{
			get
			{
				return mngDefaultGWIpv6;
			}
			set
			{
				if (value == MngDefaultGWIpv6) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				mngDefaultGWIpv6 = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MngDefaultGWIpv6"));
			}
		}

		/// <summary>
		/// Gets or sets the MngDataCVlan property.
		/// </summary>
		/// <value>
		/// The mng data C vlan.
		/// </value>
		public ushort MngDataCVlan
		{
			get
			{
				return mngDataCVlan;
			}
			set
			{
				if (value == MngDataCVlan) { return; }
				
				
				mngDataCVlan = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MngDataCVlan"));
			}
		}

		/// <summary>
		/// Gets or sets the MngDataSVlan property.
		/// </summary>
		/// <value>
		/// The mng data S vlan.
		/// </value>
		public ushort MngDataSVlan
		{
			get
			{
				return mngDataSVlan;
			}
			set
			{
				if (value == MngDataSVlan) { return; }
				
				
				mngDataSVlan = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MngDataSVlan"));
			}
		}

		/// <summary>
		/// Gets or sets the MngDataPriority property.
		/// </summary>
		/// <value>
		/// The mng data priority.
		/// </value>
		public byte MngDataPriority
		{
			get
			{
				return mngDataPriority;
			}
			set
			{
				if (value == MngDataPriority) { return; }
				
				
				mngDataPriority = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MngDataPriority"));
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Reinitializes the olt connection.
		/// </summary>
		/// <param name="olt">The olt.</param>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Gets all values with the Telbezo Mxu Manage Global Parameter IPv6 message.  If there is a problem, an exception will be thrown.
		/// </summary>
		public void Get()
		{
			// Throws on any failed send. Use TryGet to inspect failures without an exception.
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Gets all values with the Telbezo Mxu Manage Global Parameter IPv6 message.
		/// </summary>
		/// <returns>An object with all of the response information, and the response that was sent back from the olt</returns>
		public GetTelbezoMxuManageGlobalParameterIPv6Request.SendResult TryGet()
		{
			GetTelbezoMxuManageGlobalParameterIPv6Request request = new GetTelbezoMxuManageGlobalParameterIPv6Request();
			
			// Only the link MAC is sent, since it selects which unit to read. All other fields are
			// overwritten from the reply on success.
			request.LinkMac = LinkMac;
			
			GetTelbezoMxuManageGlobalParameterIPv6Request.SendResult response = request.TrySend(olt);
			// On failure nothing is copied, so every property keeps its previous value.
			if (response.IsSuccess)
			{
				// The response objects are stored as they are, not cloned. Later changes to the
				// returned response therefore show through these properties.
				LinkMac = response.Response.LinkMac;
				MngIpAddrIpv6 = response.Response.MngIpAddrIpv6;
				Ipv6Prefix = response.Response.Ipv6Prefix;
				MngDefaultGWIpv6 = response.Response.MngDefaultGWIpv6;
				MngDataCVlan = response.Response.MngDataCVlan;
				MngDataSVlan = response.Response.MngDataSVlan;
				MngDataPriority = response.Response.MngDataPriority;
			}
			return response;
		}
		
		/// <summary>
		/// Sets all values with the Telbezo Mxu Manage Global Parameter IPv6 message.  If there is a problem, an exception will be thrown.
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sets all values with the Telbezo Mxu Manage Global Parameter IPv6 message.
		/// </summary>
		/// <returns>An object with all of the response information, and the response that was sent back from the olt</returns>
		public SetTelbezoMxuManageGlobalParameterIPv6Request.SendResult TrySet()
		{
			// Every current property is sent, so the unit receives the complete configuration, not
			// only the values changed since the last Get.
			SetTelbezoMxuManageGlobalParameterIPv6Request request = new SetTelbezoMxuManageGlobalParameterIPv6Request();
			
			request.LinkMac = LinkMac;
			request.MngIpAddrIpv6 = MngIpAddrIpv6;
			request.Ipv6Prefix = Ipv6Prefix;
			request.MngDefaultGWIpv6 = MngDefaultGWIpv6;
			request.MngDataCVlan = MngDataCVlan;
			request.MngDataSVlan = MngDataSVlan;
			request.MngDataPriority = MngDataPriority;
			
			SetTelbezoMxuManageGlobalParameterIPv6Request.SendResult response = request.TrySend(olt);
			if (response.IsSuccess)
			{
				// Only the link MAC comes back from a set. The other properties keep what was
				// sent, with no confirmation read from the unit.
				LinkMac = response.Response.LinkMac;
			}
			return response;
		}
		#endregion Methods

		#region ICloneable Members

		/// <summary>
		/// Clones this instance.
		/// </summary>
		public TelbezoMxuManageGlobalParameterIPv6Util Clone()
		{
			// The copy shares the same controller connection while getting its own address
			// objects.
			TelbezoMxuManageGlobalParameterIPv6Util copy = new TelbezoMxuManageGlobalParameterIPv6Util(olt);
			copy.LinkMac = LinkMac.Clone();
			copy.MngIpAddrIpv6 = MngIpAddrIpv6.Clone();
			copy.Ipv6Prefix = Ipv6Prefix;
			copy.MngDefaultGWIpv6 = MngDefaultGWIpv6.Clone();
			copy.MngDataCVlan = MngDataCVlan;
			copy.MngDataSVlan = MngDataSVlan;
			copy.MngDataPriority = MngDataPriority;
			
			return copy;

		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		#region IEquatable<TelbezoMxuManageGlobalParameterIPv6Util> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoMxuManageGlobalParameterIPv6Util other)
		{
			if ((object)other == null) { return false; }

			// Compares configuration values only. The controller connection is ignored, so helpers
			// bound to different controllers can compare equal.
			if (!LinkMac.Equals(other.LinkMac)) { return false; }
			if (!MngIpAddrIpv6.Equals(other.MngIpAddrIpv6)) { return false; }
			if (!Ipv6Prefix.Equals(other.Ipv6Prefix)) { return false; }
			if (!MngDefaultGWIpv6.Equals(other.MngDefaultGWIpv6)) { return false; }
			if (!MngDataCVlan.Equals(other.MngDataCVlan)) { return false; }
			if (!MngDataSVlan.Equals(other.MngDataSVlan)) { return false; }
			if (!MngDataPriority.Equals(other.MngDataPriority)) { return false; }
			
			return true;
		}

		#endregion

	#region IBytePackable Members

		/// <summary>
		/// Packs the object to the byte writer
		/// </summary>
		/// <param name="writer">The writer to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is MAC, address, 32-bit prefix, gateway, two 16-bit VLANs, then a 1-byte
			// priority. Unpack must read in exactly this order.
			LinkMac.Pack(writer);
			MngIpAddrIpv6.Pack(writer);
			writer.Write(Ipv6Prefix);
			MngDefaultGWIpv6.Pack(writer);
			writer.Write(MngDataCVlan);
			writer.Write(MngDataSVlan);
			writer.Write(MngDataPriority);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try block, so a short or bad buffer reports which
			// field failed. The original cause is discarded, and fields read before the failure
			// keep their new values.
			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinkMac");
			}
			try
			{
				MngIpAddrIpv6.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MngIpAddrIpv6");
			}
			try
			{
				// Going through the property raises PropertyChanged for every field that differs
				// after unpacking.
				Ipv6Prefix = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Ipv6Prefix");
			}
			try
			{
				MngDefaultGWIpv6.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MngDefaultGWIpv6");
			}
			try
			{
				MngDataCVlan = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MngDataCVlan");
			}
			try
			{
				MngDataSVlan = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MngDataSVlan");
			}
			try
			{
				MngDataPriority = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MngDataPriority");
			}
		}
#endregion
	}
}
