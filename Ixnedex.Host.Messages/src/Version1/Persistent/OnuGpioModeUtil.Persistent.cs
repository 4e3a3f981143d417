/*
 * Keeps a cached ONU address and Alerts value together with an OltCommunication connection. TryGet
 * sends message 91 for the cached Onu and, on success, takes Onu and Alerts from the response.
 * TrySet sends both values in a SetOnuGpioModeRequest and, on success, takes back only Onu. Get
 * and Set wrap these and throw on reported errors. Pack and Unpack persist Onu followed by Alerts,
 * but never the connection.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.IO;
    using System.ComponentModel;

    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;

    [TypeConverter(typeof(ExpandableObjectConverter))]    public class OnuGpioModeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuGpioModeUtil>
    {
        #region Private members

        /// <summary>
        /// May be null after the parameterless constructor; ReInitializeOltConnection must set it
        /// before TryGet or TrySet send.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onu;
        private UInt32 alerts;

        #endregion
        #region Constructors

        public OnuGpioModeUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Starts with a new MacAddress, so Pack, Unpack and Equals find an object to call from
            // the start.
            this.onu = new MacAddress();
            this.alerts = 0;
        }

        public OnuGpioModeUtil()
            : this(null)
        { }

        #endregion
        #region Properties

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // A value equal to the current one returns before the null check; any other null
                // is rejected with ArgumentNullException.
                if (value == this.Onu)
                    return;
                    
                if (value == null)
                    throw new ArgumentNullException();
                    
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        public UInt32 Alerts
        {
            get { return this.alerts; }
            set
            {
                // Returns early on an unchanged value, so PropertyChanged fires only for real
                // changes.
                if (value == this.Alerts)
                    return;
                    
                this.alerts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Alerts"));
            }
        }

        #endregion
        #region ReInitializeOltConnection Method

        /// <summary>
        /// Replaces the connection without touching Onu or Alerts.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #endregion
        #region Get Method

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOnuGpioModeRequest.SendResult TryGet()
        {
            // The request uses the cached Onu, which the response must echo or
            // GetOnuGpioModeRequest.SendResult throws.
            GetOnuGpioModeRequest request = new GetOnuGpioModeRequest();
            request.Onu = this.Onu;

            GetOnuGpioModeRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Both values are replaced only on success; a failed send leaves the cache as it
                // was.
                this.Onu = result.Response.Onu;
                this.Alerts = result.Response.Alerts;
            }
            return result;
        }

        #endregion
        #region Set Method

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetOnuGpioModeRequest.SendResult TrySet()
        {
            // Sends the cached Onu and Alerts as they stand, without first reading them from the
            // device.
            SetOnuGpioModeRequest request = new SetOnuGpioModeRequest();
            request.Onu = this.Onu;
            request.Alerts = this.Alerts;

            SetOnuGpioModeRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only Onu is taken back from the response, so Alerts keeps the value that was
                // sent.
                this.Onu = result.Response.Onu;
            }
            return result;
        }

        #endregion
        #region Equals Method

        /// <summary>
        /// The copy shares the connection reference, while Onu goes through MacAddress.Clone.
        /// </summary>
        public OnuGpioModeUtil Clone()
        {
            OnuGpioModeUtil result = new OnuGpioModeUtil(this.olt);
            result.Onu = this.Onu.Clone();
            result.Alerts = this.Alerts;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Compares Onu and Alerts but not the connection.
        /// </summary>
        public bool Equals(OnuGpioModeUtil other)
        {
            if (other == null)
                return false;
            if (!this.Onu.Equals(other.Onu)) return false;            if (!this.Alerts.Equals(other.Alerts)) return false;
            return true;
        }

        #endregion
        #region Pack/Unpack Methods
        
        /// <summary>
        /// Onu packs itself first, then Alerts follows as a four-byte BinaryWriter UInt32; Unpack
        /// reads them back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.Alerts);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Onu is unpacked into the existing MacAddress without going through the setter, so no
            // PropertyChanged fires for it, whereas Alerts goes through its setter.
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
            try { this.Alerts = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Alerts"); }
        }

        #endregion
    }
}
