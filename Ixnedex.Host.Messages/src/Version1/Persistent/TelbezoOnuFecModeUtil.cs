/*
 * Keeps a target ONU and a FEC mode in step with the OLT through a set message and a get message
 * on one stored connection. TrySet sends both values and, on success, takes back only TargetOnu,
 * because the set response carries no mode. TryGet sends only the target and, on success, adopts
 * both the returned TargetOnu and Mode. That is how the local Mode learns the device's current
 * value. Set and Get are the throwing forms of TrySet and TryGet.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.ComponentModel;
	using System.IO;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.OltCommunicationLib;
	using Utilities;
	using Ixnedex.Host.Messages.Version1.Structures;

	public class TelbezoOnuFecModeUtil
		: PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuFecModeUtil>
	{
		private OltCommunication olt;

		private MacAddress targetOnu;
		private TelbezoOnuFecModeType mode;

		public TelbezoOnuFecModeUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			this.targetOnu = new MacAddress();
			// Mode starts at the enum's zero value, whether or not that is a defined member.
			this.mode = (TelbezoOnuFecModeType)0;
		}

		public TelbezoOnuFecModeUtil()
			: this(null)
		{
		}

		/// <summary>
		/// An unchanged value raises no PropertyChanged, and null throws, so TargetOnu is never
		/// null.
		/// </summary>
		public MacAddress TargetOnu
		{
			get
			{
				return targetOnu;
			}
			set
			{
				if (value == this.TargetOnu)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				targetOnu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		/// <summary>
		/// Enum value, so there is no null check; only a real change raises PropertyChanged.
		/// </summary>
		public TelbezoOnuFecModeType Mode
		{
			get
			{
				return mode;
			}
			set
			{
				if (value == this.Mode)
				{
					return;
				}

				mode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}


		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Set()
		{
			((SendRawMessageResponse)TrySet()).ThrowErrorExceptions();
		}

		public SetTelbezoOnuFecModeRequest.SendResult TrySet()
		{
			SetTelbezoOnuFecModeRequest invar = new SetTelbezoOnuFecModeRequest();

			invar.TargetOnu = this.TargetOnu;
			invar.Mode = this.Mode;

			// Sends the request over the stored connection; a null connection fails here.
			var outvar = invar.TrySend(olt);
			if (outvar.IsSuccess)
			{
				// Mode is not read back because the set response has no mode field; the local Mode
				// stays as it was sent.
				this.TargetOnu = outvar.Response.TargetOnu;
			}
			return outvar;
		}

		public void Get()
		{
			((SendRawMessageResponse)TryGet()).ThrowErrorExceptions();
		}

		public GetTelbezoOnuFecModeRequest.SendResult TryGet()
		{
			GetTelbezoOnuFecModeRequest invar = new GetTelbezoOnuFecModeRequest();

			invar.TargetOnu = this.TargetOnu;

			var outvar = invar.TrySend(olt);
			if (outvar.IsSuccess)
			{
				// TargetOnu is assigned before Mode, so change events for the two properties fire
				// in that order.
				this.TargetOnu = outvar.Response.TargetOnu;
				this.Mode = outvar.Response.Mode;
			}
			return outvar;
		}

		public TelbezoOnuFecModeUtil Clone()
		{
			TelbezoOnuFecModeUtil result = new TelbezoOnuFecModeUtil(olt);
			// Deep-copies the address through MacAddress.Clone; the connection is shared.
			result.TargetOnu = this.TargetOnu.Clone();
			result.Mode = this.Mode;

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(TelbezoOnuFecModeUtil other)
		{
			if (other == null)
			{
				return false;
			}
			return
				(this.TargetOnu.Equals(other.TargetOnu)) &&
				(this.Mode.Equals(other.Mode));
		}

		#region Packable methods

		/// <summary>
		/// Layout is the MAC address followed by one byte for Mode, so Mode values must fit in 0 to
		/// 255. Unpack reads in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			writer.Write((Byte)Mode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				// The byte is cast without checking it, so undefined enum values are accepted. A
				// read failure, such as end of stream, becomes MessageUnpackException("Mode").
				Mode = (TelbezoOnuFecModeType)(reader.ReadByte());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Mode");
			}
		}

		#endregion
	}
}
