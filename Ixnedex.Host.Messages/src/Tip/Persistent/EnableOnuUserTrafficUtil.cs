/*
 * Wraps message 146 as an object holding an OnuMac and a stored OltCommunication. TrySend builds
 * an EnableOnuUserTrafficRequest from OnuMac, sends it over the stored connection and, on success,
 * takes OnuMac from the reply. Send also raises any error. The connection must be set, by
 * constructor or ReInitializeOltConnection, before sending. Clone shares the connection but copies
 * OnuMac, while Equals, Pack and Unpack consider OnuMac only.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class EnableOnuUserTrafficUtil : PackableNotifyBase, ICloneable, IEquatable<EnableOnuUserTrafficUtil>
	{
		private OltCommunication olt;

		public EnableOnuUserTrafficUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			onuMac = new MacAddress();
		}
		public EnableOnuUserTrafficUtil()
			: this(null)
		{
		}

		private MacAddress onuMac;
		public MacAddress OnuMac
		{
			get
			{
				return onuMac;
			}
			set
			{
				// An equal value skips the change event, and null throws ArgumentNullException.
				if (value == OnuMac) return;
				if (value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		 public void Send() {
			TrySend().ThrowErrorExceptions();
		}
		 
		public EnableOnuUserTrafficRequest.SendResult TrySend()
		{
			EnableOnuUserTrafficRequest req = new EnableOnuUserTrafficRequest();
			req.OnuMac = OnuMac;
			EnableOnuUserTrafficRequest.SendResult result = req.TrySend(olt);
			if (result.IsSuccess)
			{
				OnuMac = result.Response.OnuMac;
			}
			return result;
		}
		public EnableOnuUserTrafficUtil Clone()
		{
			EnableOnuUserTrafficUtil ret = new EnableOnuUserTrafficUtil(olt);
			// Clones the MAC so the copy's OnuMac is a separate instance.
			ret.OnuMac = OnuMac.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		public bool Equals(EnableOnuUserTrafficUtil other)
		{
			if (other == null) return false;
			return OnuMac.Equals(other.OnuMac);
		}

        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
				OnuMac.Unpack(reader);
			}
			catch (Exception ex)
			{
				// Any read failure becomes MessageUnpackException naming OnuMac.
				throw new MessageUnpackException("OnuMac");
			}
        }
	}
}
