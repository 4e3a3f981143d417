/*
 * Keeps an OLT connection and an ONU MAC together so the disable request can be sent repeatedly
 * from one object. Each TrySend builds a fresh DisableOnuUserTrafficRequest from the stored MAC
 * and sends it over the stored connection. On success it copies the response's MAC back. Send adds
 * ThrowErrorExceptions and discards the result. Pack, Unpack, Equals and Clone cover only the MAC,
 * never the connection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Disable ONU User Traffic: Disallow user traffic for an ONU
    /// </summary>
    public class DisableOnuUserTrafficUtil : PackableNotifyBase, ICloneable, IEquatable<DisableOnuUserTrafficUtil>
    {
        private OltCommunication olt;
        private MacAddress onuMac;

        /// <summary>
        /// The parameterless overload passes null here. ReInitializeOltConnection must therefore
        /// supply a connection before any send, because TrySend hands this.olt to the request,
        /// which calls Send on it.
        /// </summary>
        public DisableOnuUserTrafficUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.onuMac = new MacAddress();
        }

        public DisableOnuUserTrafficUtil() : this(null) {}


        /// <summary>
        /// ONU MAC
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }
        public DisableOnuUserTrafficRequest.SendResult TrySend()
        {
            DisableOnuUserTrafficRequest __request = new DisableOnuUserTrafficRequest();
            // The request receives the same MacAddress object the utility holds, not a separate
            // instance.
            __request.OnuMac = this.OnuMac;
            DisableOnuUserTrafficRequest.SendResult __result = __request.TrySend(this.olt);
            if (__result.IsSuccess)
            {
                // Runs only after SendResult has verified that the echoed MAC Equals the sent one,
                // so the value is unchanged even though the object may now be the response's
                // instance.
                this.OnuMac = __result.Response.OnuMac;
            }
            return __result;
        }
        public DisableOnuUserTrafficUtil Clone()
        {
            // The clone shares this OltCommunication reference; only the MAC is cloned.
            DisableOnuUserTrafficUtil util = new DisableOnuUserTrafficUtil(this.olt);
            util.OnuMac = this.OnuMac.Clone();
            return util;
        }

        #region Interface Implementations
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
		
        #region Equality Functions
        public bool Equals(DisableOnuUserTrafficUtil other)
        {
            if (other == null) return false;
            return this.OnuMac.Equals(other.OnuMac);
        }
        #endregion Equality Functions

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
            OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
        }
        #endregion
    }
}
