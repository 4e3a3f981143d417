/*
 * Keeps an ONU port label and its VLAN configuration together with an OLT connection. It reads
 * both from the device through GetTelbezoVlanRequest and writes them back through
 * SetTelbezoVlanRequest. The Try variants return the send result, and their plain forms throw on
 * error. Both values can also be serialized one after the other. Property setters raise change
 * notifications, so loading from the device or unpacking updates any bound listeners.
 */
using System;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class TelbezoVlanUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoVlanUtil>
    {
        /// <summary>
        /// May be null; the parameterless constructor leaves it null until
        /// ReInitializeOltConnection sets it.
        /// </summary>
        private OltCommunication olt;

        private TelbezoOnuPortLabelBase targetPort;
        private TelbezoOnuPortVlanTlv config;

        /// <summary>
        /// Starts with a TelbezoOnuPortLabel21 label and a TelbezoOnuPortVlanUnknown config, so
        /// neither property is null.
        /// </summary>
        public TelbezoVlanUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            targetPort = new TelbezoOnuPortLabel21();
            config = new TelbezoOnuPortVlanUnknown();
        }

        public TelbezoVlanUtil() : this(null) { }

        /// <summary>
        /// Both setters return early when the new value == the current one, reject null, and raise
        /// PropertyChanged only on a real change.
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort { get { return targetPort; } set { if (value == TargetPort) return; if (value == null) throw new ArgumentNullException(); targetPort = value; OnPropertyChanged(new PropertyChangedEventArgs("TargetPort")); } }
        public TelbezoOnuPortVlanTlv Config { get { return config; } set { if (value == Config) return; if (value == null) throw new ArgumentNullException(); config = value; OnPropertyChanged(new PropertyChangedEventArgs("Config")); } }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// On success both properties are replaced with the response's objects, which raises change
        /// notifications. On failure the current values stay as they were.
        /// </summary>
        public GetTelbezoVlanRequest.SendResult TryGet()
        {
            GetTelbezoVlanRequest request = new GetTelbezoVlanRequest();
            request.TargetPort = TargetPort;
            GetTelbezoVlanRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
                Config = result.Response.Config;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only TargetPort is taken back from the response. Config keeps the value that was sent.
        /// </summary>
        public SetTelbezoVlanRequest.SendResult TrySet()
        {
            SetTelbezoVlanRequest request = new SetTelbezoVlanRequest();
            request.TargetPort = TargetPort;
            request.Config = Config;
            SetTelbezoVlanRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// The clone shares the OLT connection but gets its own copies of the port label and
        /// config.
        /// </summary>
        public TelbezoVlanUtil Clone()
        {
            TelbezoVlanUtil clone = new TelbezoVlanUtil(olt);

            clone.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            clone.Config = (TelbezoOnuPortVlanTlv) Config.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<TelbezoVlanUtil> Members

        /// <summary>
        /// Compares only the port and config; two utilities on different OLT connections can be
        /// equal.
        /// </summary>
        public bool Equals(TelbezoVlanUtil other)
        {
            if (other == null)
                return false;

            return TargetPort.Equals(other.TargetPort) && Config.Equals(other.Config);
        }

        #endregion
        #region IPackable Members

        /// <summary>
        /// Unpack must read in this same order, label first and then config.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            Config.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Goes through the property setter, so a null result throws and a change raises
                // PropertyChanged.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrows the error with the field name TargetPort and the inner failure path, so
                // the failing field can be found.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try
            {
                Config = TelbezoOnuPortVlanTlv.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Config", ex.FailurePath);
            }
        }

        #endregion
    }
}
