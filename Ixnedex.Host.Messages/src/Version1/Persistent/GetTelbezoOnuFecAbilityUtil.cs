/*
 * Fetches and keeps the FEC mode of one ONU through a stored OltCommunication. TryGet builds a
 * GetTelbezoOnuFecAbilityRequest from TargetOnu and sends it. On success, it copies the response's
 * TargetOnu and Mode back into this object. Get runs TryGet and then calls ThrowErrorExceptions on
 * the result. ReInitializeOltConnection swaps the connection between calls. Pack and Unpack store
 * only TargetOnu and Mode, as the MAC address followed by one mode byte.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Holds a target ONU and its FEC mode, filled in from a GetTelbezoOnuFecAbility exchange; setters
	/// raise PropertyChanged only when the value actually changes.
	/// </summary>
	public class GetTelbezoOnuFecAbilityUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuFecAbilityUtil>
	{
		/// <summary>
		/// Null when built with the parameterless constructor. It is used only when TryGet sends.
		/// </summary>
		private OltCommunication olt;

		private MacAddress targetOnu;

		private TelbezoOnuFecModeType mode;

		public GetTelbezoOnuFecAbilityUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.targetOnu = new MacAddress();
			// Mode stays 0 until a successful TryGet or an Unpack sets it.
			this.mode = 0;
		}

		public GetTelbezoOnuFecAbilityUtil()
			: this((OltCommunication)(null))
		{
		}

		public MacAddress TargetOnu
		{
			get
			{
				return this.targetOnu;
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
				this.targetOnu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		public TelbezoOnuFecModeType Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				if (value == this.Mode)
				{
					return;
				}
				this.mode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			((SendRawMessageResponse)this.TryGet()).ThrowErrorExceptions();
		}

		public GetTelbezoOnuFecAbilityRequest.SendResult TryGet()
		{
			GetTelbezoOnuFecAbilityRequest getTelbezoOnuFecAbilityRequest = new GetTelbezoOnuFecAbilityRequest();
			getTelbezoOnuFecAbilityRequest.TargetOnu = this.TargetOnu;
			GetTelbezoOnuFecAbilityRequest.SendResult result = getTelbezoOnuFecAbilityRequest.TrySend(this.olt);
			if (((SendRawMessageResponse)result).IsSuccess)
			{
				// Values are copied back only on success, so a failed send leaves the previous
				// values in place.
				this.TargetOnu = result.Response.TargetOnu;
				this.Mode = result.Response.Mode;
			}
			return result;
		}

		public GetTelbezoOnuFecAbilityUtil Clone()
		{
			// The copy uses the same connection object but gets its own TargetOnu from Clone().
			GetTelbezoOnuFecAbilityUtil getTelbezoOnuFecAbilityUtil = new GetTelbezoOnuFecAbilityUtil(this.olt);
			getTelbezoOnuFecAbilityUtil.TargetOnu = this.TargetOnu.Clone();
			getTelbezoOnuFecAbilityUtil.Mode = this.Mode;
			return getTelbezoOnuFecAbilityUtil;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(GetTelbezoOnuFecAbilityUtil other)
		{
			if (System.Object.ReferenceEquals(other, null))
			{
				return false;
			}
			// The connection is left out, so two objects with the same ONU and mode are equal even
			// when their connections differ.
			return this.TargetOnu.Equals(other.TargetOnu) && this.Mode.Equals(other.Mode);
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetOnu.Pack(writer);
			// Mode is narrowed to a single byte, and Unpack reads it back with ReadByte at the
			// same position.
			writer.Write((byte)this.Mode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				this.Mode = (TelbezoOnuFecModeType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Mode");
			}
		}
	}
}
