/*
 * Holds the target ONU link and an OLT connection, and sends a reset-counters request for that
 * link. TrySend copies OnuLink into a new request, sends it, and on success writes the response's
 * OnuLink back. Send does the same but raises any error as an exception. The connection is the
 * only state shared between calls. OnuLink is the only value that takes part in equality, cloning
 * and packing.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	using System;
	using System.ComponentModel;
	using System.IO;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.OltCommunicationLib;
	using Utilities;

	public class ResetOnuStatisticCountersUtil
		: PackableNotifyBase, ICloneable, IEquatable<ResetOnuStatisticCountersUtil>
	{
		private OltCommunication olt;

		/// <summary>
		/// Starts as a fresh MacAddress and can never be set to null, so the Pack, Equals and Clone
		/// calls on it are safe from nulls.
		/// </summary>
		private MacAddress onuLink;

		public ResetOnuStatisticCountersUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			this.onuLink = new MacAddress();
		}

		public ResetOnuStatisticCountersUtil()
			: this(null)
		{
		}

		public MacAddress OnuLink
		{
			get
			{
				return onuLink;
			}
			set
			{
				// An unchanged value returns before the null check and raises no PropertyChanged;
				// a null value throws ArgumentNullException.
				if (value == this.OnuLink)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				onuLink = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
			}
		}


		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
		{
			((SendRawMessageResponse)TrySend()).ThrowErrorExceptions();
		}

		public ResetOnuStatisticCountersRequest.SendResult TrySend()
		{
			ResetOnuStatisticCountersRequest invar = new ResetOnuStatisticCountersRequest();

			invar.OnuLink = this.OnuLink;

			var outvar = invar.TrySend(olt);
			// On success SendResult has already confirmed that the response OnuLink equals the
			// request's, so this write-back keeps the echoed value.
			if (outvar.IsSuccess)
			{
				this.OnuLink = outvar.Response.OnuLink;
			}
			return outvar;
		}

		public ResetOnuStatisticCountersUtil Clone()
		{
			ResetOnuStatisticCountersUtil result = new ResetOnuStatisticCountersUtil(olt);
			// The clone gets its own MacAddress from MacAddress.Clone, while the connection is
			// shared.
			result.OnuLink = this.OnuLink.Clone();

			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(ResetOnuStatisticCountersUtil other)
		{
			if (other == null)
			{
				return false;
			}
			return
				(this.OnuLink.Equals(other.OnuLink));
		}

		#region Packable methods

		public override void Pack(BinaryWriter writer)
		{
			// The wire form is just the MAC address; Unpack must read the same layout.
			OnuLink.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Reads into the existing MacAddress in place instead of replacing it.
				OnuLink.Unpack(reader);
			}
			catch (Exception)
			{
				// Any read failure is reported as a MessageUnpackException naming the field.
				throw new MessageUnpackException("OnuLink");
			}
		}

		#endregion
	}
}
