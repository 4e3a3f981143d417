/*
 * Keeps a local copy of one link's host OAM debug state and moves it between this object and an
 * OLT. TryGet sends a Get request keyed by LinkMac and, on success, copies back LinkMac and
 * DebugActive. TrySet sends both values and, on success, copies back only LinkMac. Get and Set run
 * those and then call ThrowErrorExceptions on the result. Equals, Pack and Unpack cover the two
 * data fields but not the connection.
 */
using System;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class HostOamDebugUtil : PackableNotifyBase, ICloneable, IEquatable<HostOamDebugUtil>
    {
        OltCommunication olt;

		MacAddress linkMac;
		bool debugActive;

		public HostOamDebugUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			linkMac = new MacAddress();
			debugActive = false;
		}
        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection supplies one.
        /// </summary>
        public HostOamDebugUtil() : this((OltCommunication)null) { }
		
		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (object.Equals(value, this.LinkMac))
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}
		public bool DebugActive
		{
			get { return debugActive; }
			set
			{
				// object.Equals on two boxed bools compares values, so PropertyChanged fires only
				// when the flag flips.
				if (object.Equals(value, this.DebugActive))
					return;

				this.debugActive = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DebugActive"));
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

		public GetHostOamDebugRequest.SendResult TryGet()
		{
			var tempRequest = new GetHostOamDebugRequest();

			tempRequest.LinkMac = this.LinkMac;

			// Uses whatever connection was last supplied; state changes only if the exchange
			// succeeds.
			GetHostOamDebugRequest.SendResult result = tempRequest.TrySend(olt);
            if (result.IsSuccess)
            {
				this.LinkMac = result.Response.LinkMac;
				this.DebugActive = result.Response.DebugActive;
			}
			return result;
		}

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

		public SetHostOamDebugRequest.SendResult TrySet()
		{
			var tempRequest = new SetHostOamDebugRequest();

			tempRequest.LinkMac = this.LinkMac;
			tempRequest.DebugActive = this.DebugActive;

			SetHostOamDebugRequest.SendResult result = tempRequest.TrySend(olt);
			// DebugActive is not read back, so the local flag stays as it was sent.
			if (result.IsSuccess)
			{
				this.LinkMac = result.Response.LinkMac;
			}
			return result;
		}


        public HostOamDebugUtil Clone()
        {
            HostOamDebugUtil temp = new HostOamDebugUtil(this.olt);
			temp.LinkMac = this.LinkMac.Clone();
			temp.DebugActive = this.DebugActive;
            return temp;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        public bool Equals(HostOamDebugUtil other)
        {
            if (other == null)
                return false;
			if (!this.LinkMac.Equals(other.LinkMac))
				return false;
			if (!this.DebugActive.Equals(other.DebugActive))
				return false;

			return true;
        }
        public override void Pack(BinaryWriter writer)
        {
			this.LinkMac.Pack(writer);
			// BinaryWriter stores a bool as one byte, and ReadBoolean in Unpack treats any nonzero
			// byte as true.
			writer.Write(this.DebugActive);
		}
        public override void Unpack(BinaryReader reader)
        {
			try { this.LinkMac.Unpack(reader);}
			catch(Exception) { throw new MessageUnpackException("LinkMac"); }
			try { this.DebugActive = reader.ReadBoolean();}
			catch(Exception) { throw new MessageUnpackException("DebugActive"); }
		}
    }
}
