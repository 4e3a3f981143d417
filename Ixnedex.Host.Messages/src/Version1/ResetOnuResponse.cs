/*
 * Reply half of the reset exchange. It carries the MAC address the OLT reports, under the same
 * message ID 0x0053 as the request, in a 6-byte payload that Pack and Unpack treat as one
 * MacAddress. ResetOnuRequest.TrySend passes a new instance to OltCommunication.Send to be filled
 * in.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	public class ResetOnuResponse : PackableNotifyBase, IMessageResponse, IEquatable<ResetOnuResponse>
	{
		private MacAddress toReset;

		public ResetOnuResponse()
		{
			toReset = new MacAddress();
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

		 UInt16 IMessagePart.MessageID
		{
			get { return 0x0053; }
		}

		public bool Equals(ResetOnuResponse other)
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

		/// <summary>
		/// Reads into the existing MacAddress instead of using the setter, so no ToReset change
		/// notification is raised here. Any read error becomes a MessageUnpackException that names
		/// the field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { ToReset.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("ToReset"); }
		}

		public virtual int GetByteLength()
		{
			int len = 0;
			len += 6;
			return len;
		}

		public ResetOnuResponse Clone()
		{
			ResetOnuResponse ret = new ResetOnuResponse();
			ret.ToReset = ToReset.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
