/*
 * Keeps a target MAC address and an OLT connection so that a reset request can be sent whenever it
 * is needed. TrySend copies ToReset into a new ResetOnuRequest and sends it on the stored
 * connection; on success it takes the response's ToReset back. Only ToReset is packed, compared
 * and copied by Clone. After Unpack, ReInitializeOltConnection must supply a connection before
 * anything is sent.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class ResetOnuUtil : PackableNotifyBase, ICloneable, IEquatable<ResetOnuUtil>
	{
		private OltCommunication olt;
		private MacAddress toReset;

		public ResetOnuUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			toReset = new MacAddress();
		}

		/// <summary>
		/// Leaves the connection null. TrySend passes it straight to ResetOnuRequest.TrySend, which
		/// calls Send on it, so a connection must be set before sending.
		/// </summary>
		public ResetOnuUtil() : this( (OltCommunication) null )
		{
		}

		public MacAddress ToReset
		{
			get { return toReset; }
			set
			{
				if (value == ToReset)
					return;
				if (value == null)
					throw new ArgumentNullException();
				toReset = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToReset"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public ResetOnuRequest.SendResult TrySend()
		{
			ResetOnuRequest req = new ResetOnuRequest();
			req.ToReset = ToReset;
			ResetOnuRequest.SendResult ret = req.TrySend(olt);
			// The SendResult constructor has already thrown if the MACs differ, so the value
			// stored here equals the one that was sent.
			if (ret.IsSuccess)
			{
				ToReset = ret.Response.ToReset;
			}
			return ret;
		}

		public ResetOnuUtil Clone()
		{
			ResetOnuUtil util = new ResetOnuUtil(olt);
			util.ToReset = ToReset.Clone();
			return util;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(ResetOnuUtil other)
		{
			if(other == null)
				return false;
			if( !ToReset.Equals( other.ToReset ) )
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			ToReset.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { ToReset.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("ToReset"); }
		}
	}
}
