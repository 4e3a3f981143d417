/*
 * Keeps a local copy of one ONU's bridging configuration and moves it to and from an OLT. TryGet
 * sends a Get request for the held ONU and copies every returned value into the properties, while
 * TrySet sends all held values in a Set request. Get and Set do the same, but they throw on
 * failure through ThrowErrorExceptions. The connection is stored separately and can be replaced at
 * any time with ReInitializeOltConnection. Pack and Unpack write and read the same five values in
 * the same order, so the object can also be stored and restored as bytes.
 */
using System;
using System.IO;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.FormatExpressions;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions.Request;
using Ixnedex.Host.Messages.Version1.OltCommunicationExtensions.Response;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class OnuBridgingConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuBridgingConfigurationUtil>
	{
		/// <summary>
		/// This is the connection used by TryGet and TrySet; Equals leaves it out, and Clone shares
		/// the same reference rather than copying it.
		/// </summary>
		private OltCommunication olt;

		private MacAddress onu;
		private UInt16 aggLearnLim;
		private Boolean floodUnknownDa;
		private Boolean allowLocalSwitching;
		private Boolean downstreamBurstTolerance;

		/// <summary>
		/// The defaults are a new MacAddress, a learn limit of 0 and all three flags false.
		/// </summary>
		public OnuBridgingConfigurationUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.onu = new MacAddress();
			this.aggLearnLim = 0;
			this.floodUnknownDa = false;
			this.allowLocalSwitching = false;
			this.downstreamBurstTolerance = false;
		}

		/// <summary>
		/// Leaves the connection null; TryGet and TrySet pass the held connection straight to
		/// TrySend, so assign one with ReInitializeOltConnection before calling them.
		/// </summary>
		public OnuBridgingConfigurationUtil() : this((OltCommunication)null) { }

		public MacAddress Onu
		{ 
			get { return onu; }
			set
			{
				// Assigning an equal value returns early, so PropertyChanged is raised only on a
				// real change; the other setters follow the same rule.
				if (value == Onu) { return; }

				if (value == null) { throw new ArgumentNullException(); }
				onu = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		public UInt16 AggLearnLim
		{ 
			get { return aggLearnLim; }
			set
			{
				if (value == AggLearnLim) { return; }

				aggLearnLim = value;

				OnPropertyChanged(new PropertyChangedEventArgs("AggLearnLim"));
			}
		}

		public Boolean FloodUnknownDa
		{ 
			get { return floodUnknownDa; }
			set
			{
				if (value == FloodUnknownDa) { return; }

				floodUnknownDa = value;

				OnPropertyChanged(new PropertyChangedEventArgs("FloodUnknownDa"));
			}
		}

		public Boolean AllowLocalSwitching
		{ 
			get { return allowLocalSwitching; }
			set
			{
				if (value == AllowLocalSwitching) { return; }

				allowLocalSwitching = value;

				OnPropertyChanged(new PropertyChangedEventArgs("AllowLocalSwitching"));
			}
		}

		public Boolean DownstreamBurstTolerance
		{ 
			get { return downstreamBurstTolerance; }
			set
			{
				if (value == DownstreamBurstTolerance) { return; }

				downstreamBurstTolerance = value;

				OnPropertyChanged(new PropertyChangedEventArgs("DownstreamBurstTolerance"));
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

		public GetOnuBridgingConfigurationRequest.SendResult TryGet()
		{
			GetOnuBridgingConfigurationRequest get = new GetOnuBridgingConfigurationRequest();

			get.Onu = this.Onu;

			// TrySend does not throw on a failed send; a failure shows only in the returned
			// result, and Get turns it into exceptions.
			GetOnuBridgingConfigurationRequest.SendResult result = get.TrySend(olt);

			// On failure the held values stay unchanged. On success each assignment goes through a
			// property setter, so only values that differ raise PropertyChanged.
			if (result.IsSuccess)
			{
				this.Onu = result.Response.Onu;
				this.AggLearnLim = result.Response.AggLearnLim;
				this.FloodUnknownDa = result.Response.FloodUnknownDa;
				this.AllowLocalSwitching = result.Response.AllowLocalSwitching;
				this.DownstreamBurstTolerance = result.Response.DownstreamBurstTolerance;
			}

			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuBridgingConfigurationRequest.SendResult TrySet()
		{
			SetOnuBridgingConfigurationRequest set = new SetOnuBridgingConfigurationRequest();
			set.Onu = this.Onu;
			set.AggLearnLim = this.AggLearnLim;
			set.FloodUnknownDa = this.FloodUnknownDa;
			set.AllowLocalSwitching = this.AllowLocalSwitching;
			set.DownstreamBurstTolerance = this.DownstreamBurstTolerance;

			SetOnuBridgingConfigurationRequest.SendResult result = set.TrySend(olt);

			// Only Onu is copied back from the Set response; the other held values stay as they
			// were sent.
			if (result.IsSuccess)
			{
				this.Onu = result.Response.Onu;
			}

			return result;
		}

		public OnuBridgingConfigurationUtil Clone()
		{
			OnuBridgingConfigurationUtil clone = new OnuBridgingConfigurationUtil(olt);

			// Onu is cloned so the copy does not share the MacAddress that Unpack fills in place,
			// while olt stays the same reference.
			clone.Onu = this.Onu.Clone();
			clone.AggLearnLim = this.AggLearnLim;
			clone.FloodUnknownDa = this.FloodUnknownDa;
			clone.AllowLocalSwitching = this.AllowLocalSwitching;
			clone.DownstreamBurstTolerance = this.DownstreamBurstTolerance;

			return clone;
		}

		Object ICloneable.Clone() { return Clone(); }
		
		/// <summary>
		/// Compares the five configuration values in the order they are packed; the connection is
		/// not compared.
		/// </summary>
		public Boolean Equals(OnuBridgingConfigurationUtil other)
		{
			if (other == null) { return false; }
	
			if (!this.Onu.Equals(other.Onu)) { return false; }
			if (!this.AggLearnLim.Equals(other.AggLearnLim)) { return false; }
			if (!this.FloodUnknownDa.Equals(other.FloodUnknownDa)) { return false; }
			if (!this.AllowLocalSwitching.Equals(other.AllowLocalSwitching)) { return false; }
			if (!this.DownstreamBurstTolerance.Equals(other.DownstreamBurstTolerance)) { return false; }

			return true;
		}

		/// <summary>
		/// Packs this message part to the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The writer to write packed data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The layout is the ONU address, then AggLearnLim as two bytes in the little-endian
			// order BinaryWriter uses, then three one-byte Booleans; Unpack must read them in this
			// order.
			this.Onu.Pack(writer);
			writer.Write(this.AggLearnLim);
			writer.Write(this.FloodUnknownDa);
			writer.Write(this.AllowLocalSwitching);
			writer.Write(this.DownstreamBurstTolerance);
		}

		/// <summary>
		/// Unpacks this message part from the given BinaryReader
		/// </summary>
		/// <param name="reader">The reader to read packed data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads in the same order Pack writes. Any failure is rethrown as a
			// MessageUnpackException naming the field, and values read before the failure stay
			// applied.
			try { this.Onu.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Onu"); }

			// Goes through the setter, so restoring a different value raises PropertyChanged.
			try { this.AggLearnLim = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("AggLearnLim"); }

			try { this.FloodUnknownDa = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("FloodUnknownDa"); }

			try { this.AllowLocalSwitching = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("AllowLocalSwitching"); }

			try { this.DownstreamBurstTolerance = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("DownstreamBurstTolerance"); }
		}
	}
}
