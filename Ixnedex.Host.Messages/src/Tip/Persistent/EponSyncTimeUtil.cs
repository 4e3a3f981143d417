/*
 * Keeps a local copy of one EPON port's sync time and exchanges it with an OLT. TryGet asks for
 * the sync time of the current Target and, on success, copies the reply's Target and SyncTime
 * back. TrySet sends Target and SyncTime and copies back only the Target. Get and Set are the
 * throwing forms. A connection must be set first, because sending calls Send on it.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{

	public class EponSyncTimeUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<EponSyncTimeUtil>
	{
		/// <summary>
		/// Null after the parameterless constructor until ReInitializeOltConnection sets it; Clone
		/// passes the same connection to the copy, and Equals ignores it.
		/// </summary>
		OltCommunicationLib.OltCommunication olt;
		Utilities.PortLabel target;
		ushort syncTime;

		public EponSyncTimeUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			target = new Utilities.PortLabel();
			syncTime = 0;
		}

		public EponSyncTimeUtil() : this(null)
		{
		}

		public Utilities.PortLabel Target
		{
			get
			{
				return target;
			}
			set
			{
				if (value == this.Target) {return;}
				if (value == null) {throw new ArgumentNullException();}
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public ushort SyncTime
		{
			get
			{
				return syncTime;
			}
			set
			{
				if (value == this.SyncTime) {return;}
				this.syncTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SyncTime"));
			}
		}

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetEponSyncTimeRequest.SendResult TryGet()
		{
			var req = new GetEponSyncTimeRequest();

			// The request shares this PortLabel instance rather than a copy; if the reply's Target
			// differs, the SendResult constructor throws IDFieldMismatchException even from
			// TryGet.
			req.Target = this.Target;

			var result = req.TrySend(olt);

			if (result.IsSuccess)
			{
				this.Target = result.Response.Target;

				this.SyncTime = result.Response.SyncTime;

			}

			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetEponSyncTimeRequest.SendResult TrySet()
		{
			var req = new SetEponSyncTimeRequest();

			req.Target = this.Target;
			req.SyncTime = this.SyncTime;

			var result = req.TrySend(olt);

			if (result.IsSuccess)
			{
				this.Target = result.Response.Target;
			}

			return result;
		}



		public EponSyncTimeUtil Clone()
		{
			var rv = new EponSyncTimeUtil(olt);

			// Target is cloned so the copy's port label can be changed or unpacked without
			// touching this one.
			rv.Target = this.Target.Clone();
			rv.SyncTime = this.SyncTime;
			return rv;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(EponSyncTimeUtil other)
		{
			if (other == null)
			{
				return false;
			}

			return this.Target.Equals(other.Target) &&
					this.SyncTime.Equals(other.SyncTime);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write(SyncTime);
		}

		/// <summary>
		/// Reads the layout Pack writes, the 8-byte PortLabel then a 2-byte SyncTime, filling the
		/// existing Target in place; a read failure becomes a MessageUnpackException naming the
		/// field.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Target");
			}

			try
			{
				this.SyncTime = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("SyncTime");
			}
		}
	}
}

#pragma warning restore 1591
