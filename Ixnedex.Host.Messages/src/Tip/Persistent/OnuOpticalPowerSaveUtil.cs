/*
 * Keeps a local copy of one ONU's optical power-save settings, tied to an OLT connection, so they
 * can be read and written as a unit. Get sends a get request for Onu and, on success, copies the
 * reply's three fields into this object. Set sends all three in a set request and takes back only
 * the echoed Onu. The connection is left out of Equals, Pack and Unpack, which cover just the
 * three settings in the same order and widths as the get reply.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public partial class OnuOpticalPowerSaveUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<OnuOpticalPowerSaveUtil>
	{
		private OltCommunication olt;
		private MacAddress onu;
		private OpticalSleepFlags sleepFlags;
		private ushort lueStatIndex;

		public OnuOpticalPowerSaveUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			onu = new MacAddress();
			sleepFlags = OpticalSleepFlags.None;
			lueStatIndex = 0;
		}

		/// <summary>
		/// Leaves the connection null, so ReInitializeOltConnection has to supply one before Get or
		/// Set sends anything.
		/// </summary>
		public OnuOpticalPowerSaveUtil()
			: this(null)
		{
		}

		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		public OpticalSleepFlags SleepFlags
		{
			get { return sleepFlags; }
			set
			{
				if (value == SleepFlags)
					return;
				sleepFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SleepFlags"));
			}
		}
		public ushort LueStatIndex
		{
			get { return lueStatIndex; }
			set
			{
				if (value == LueStatIndex)
					return;
				lueStatIndex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LueStatIndex"));
			}
		}
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			// Get and Set throw through ThrowErrorExceptions, while TryGet and TrySet return the
			// result for the caller to inspect.
			TryGet().ThrowErrorExceptions();
		}

		public GetOnuOpticalPowerSaveRequest.SendResult TryGet()
		{
			var message = new GetOnuOpticalPowerSaveRequest();
			// The request shares this object's MacAddress instance rather than a clone.
			message.Onu = Onu;
			var result = message.TrySend(olt);
			if (result.IsSuccess)
			{
				// Assigned through the properties, so change events fire only for values that
				// differ from the local copy.
				Onu = result.Response.Onu;
				SleepFlags = result.Response.SleepFlags;
				LueStatIndex = result.Response.LueStatIndex;
			}
			return result;
		}
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuOpticalPowerSaveRequest.SendResult TrySet()
		{
			var message = new SetOnuOpticalPowerSaveRequest();
			message.Onu = Onu;
			message.SleepFlags = SleepFlags;
			message.LueStatIndex = LueStatIndex;
			var result = message.TrySend(olt);
			if (result.IsSuccess)
			{
				// SleepFlags and LueStatIndex stay as they were sent; only the reply's Onu is
				// taken back.
				Onu = result.Response.Onu;
			}
			return result;
		}
	}

	public partial class OnuOpticalPowerSaveUtil : System.ICloneable
	{
		public OnuOpticalPowerSaveUtil Clone()
		{
			// The clone shares the same connection but gets its own copy of the address.
			var t = new OnuOpticalPowerSaveUtil(olt);
			t.Onu = Onu.Clone();
			t.SleepFlags = SleepFlags;
			t.LueStatIndex = LueStatIndex;
			return t;
		}

		object System.ICloneable.Clone() { return Clone(); }
	}

	public partial class OnuOpticalPowerSaveUtil : System.IEquatable<OnuOpticalPowerSaveUtil>
	{
		public bool Equals(OnuOpticalPowerSaveUtil other)
		{
			if (other == null) return false;
			return Onu.Equals(other.Onu)
				&& SleepFlags.Equals(other.SleepFlags)
				&& LueStatIndex.Equals(other.LueStatIndex);
		}
	}

	public partial class OnuOpticalPowerSaveUtil
	{
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write((uint)SleepFlags);
			writer.Write(LueStatIndex);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			try
			{
				SleepFlags = (OpticalSleepFlags) reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SleepFlags");
			}
			try
			{
				LueStatIndex = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LueStatIndex");
			}
		}
	}

}
