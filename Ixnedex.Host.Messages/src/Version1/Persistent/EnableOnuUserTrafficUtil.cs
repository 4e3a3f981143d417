using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>Enable ONU User Traffic</summary>
    public class EnableOnuUserTrafficUtil : PackableNotifyBase, ICloneable, IEquatable<Persistent.EnableOnuUserTrafficUtil>
    {
        /// <summary>
        /// May be null; set it with ReInitializeOltConnection before sending.
        /// </summary>
        OltCommunication olt;
        /// <summary>ONU to enable</summary>
        private MacAddress onuMac;

        /// <summary>Initializes a new instance of the EnableOnuUserTrafficUtil class</summary>
        public EnableOnuUserTrafficUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Starts with a default MAC; set OnuMac to the target ONU before sending.
            onuMac = new MacAddress();
        }
        /// <summary>Initializes a new instance of the EnableOnuUserTrafficUtil class</summary>
        public EnableOnuUserTrafficUtil() : this(null) { }

        /// <summary>ONU to enable</summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == OnuMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>Reinitializes the OLT connection for the send functions</summary>
        /// <param name="olt">Olt connection to use, pass null to clear</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>Sends the send request, retrying if necessary, throws exceptions on error</summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>Attempts to send the send request, automatically handling any retrys</summary>
        /// <returns>The send request result class</returns>
        public EnableOnuUserTrafficRequest.SendResult TrySend()
        {
            EnableOnuUserTrafficRequest request = new EnableOnuUserTrafficRequest();
            // The request shares this object's MacAddress instance rather than a copy.
            request.OnuMac = this.OnuMac;
            EnableOnuUserTrafficRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // After a successful send, SendResult has already checked that the echoed MAC
                // matches, so this stores an equal value from the response.
                this.OnuMac = result.Response.OnuMac;
            }
            return result;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new Persistent.EnableOnuUserTrafficUtil Clone()
        {
            // The clone shares the same connection but gets its own copy of the MAC.
            Persistent.EnableOnuUserTrafficUtil clonedObj = new Persistent.EnableOnuUserTrafficUtil(olt);
            clonedObj.OnuMac = OnuMac.Clone();
            return clonedObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The Persistent.EnableOnuUserTrafficUtil to compare with the current Persistent.EnableOnuUserTrafficUtil</param>
        /// <returns>true if the specified Persistent.EnableOnuUserTrafficUtil is the same as the current Persistent.EnableOnuUserTrafficUtil</returns>
        public bool Equals(Persistent.EnableOnuUserTrafficUtil other)
        {
            if (other == null)
                return false;
            return OnuMac.Equals(other.OnuMac);
       }
        /// <summary>Pack the fields of this object into the writer as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The same six-byte layout as the request and response.
            OnuMac.Pack(writer);
        }

        /// <summary>Unpack the fields of this object from the reader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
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

    }
}
