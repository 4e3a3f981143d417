/*
 * Holds a target port label and a VLAN configuration object and keeps them in step with the OLT.
 * TryGet sends the target port and, on success, replaces both TargetPort and Config with the
 * response's objects. TrySet sends both and, on success, takes back only TargetPort. Both
 * properties reject null and skip the change event when the new value == the current one. Pack
 * writes the port and then the config. Unpack reads the port into the existing label and replaces
 * Config with a newly unpacked object.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Manages TELBEZO-spec VLAN operations on one specific Port (eth or Pon) on a specific ONU 
    /// </summary>
    public class TelbezoOnuPortVlanUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuPortVlanUtil>
    {
        private OltCommunication olt;
        private TelbezoOnuPortLabel targetPort;
        private TelbezoOnuPortVlanTlv config;

        public TelbezoOnuPortVlanUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel();
            // Starting Config as a TelbezoOnuPortVlanUnknown, together with the null checks in
            // both setters, keeps both fields non-null for Pack, Equals and Clone.
            config = new TelbezoOnuPortVlanUnknown(); 
        }
        public TelbezoOnuPortVlanUtil()
            : this(null)
        { }

        /// <summary>
        /// Uniquely identifies the port for which to manage VLAN settings.  A subclass of TelbezoOnuPortLabel.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                if (value == TargetPort) return;
                // Assigning null throws ArgumentNullException, which is why the other members use
                // TargetPort and Config without null checks.
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        public TelbezoOnuPortVlanTlv Config
        {
            get { return config; }
            set
            {
                if (value == Config) return;
                if (value == null) throw new ArgumentNullException();
                config = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Config"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // simplified interface - do the mess required and simply raise exception on failure
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        // 'Get' operation that will give exact result
        public GetTelbezoOnuPortVlanRequest.SendResult TryGet()
        {
            GetTelbezoOnuPortVlanRequest request = new GetTelbezoOnuPortVlanRequest();
            request.TargetPort = TargetPort;

            GetTelbezoOnuPortVlanRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The response's objects are stored by reference, not copied, so this instance
                // shares them with result.Response after a successful get.
                TargetPort = result.Response.TargetPort;
                Config = result.Response.Config;
            }
            return result;
        }

        // simplified interface - do the mess required and simply raise exception on failure
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetTelbezoOnuPortVlanRequest.SendResult TrySet()
        {
            SetTelbezoOnuPortVlanRequest request = new SetTelbezoOnuPortVlanRequest();
            request.TargetPort = TargetPort;
            request.Config = Config;

            SetTelbezoOnuPortVlanRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Config is not read back from the set response; it stays the object that was
                // sent.
                TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        public TelbezoOnuPortVlanUtil Clone()
        {
            TelbezoOnuPortVlanUtil retval = new TelbezoOnuPortVlanUtil(olt);
            // Both objects are deep-copied through their own Clone methods, and only the
            // connection is shared; the cast is needed because Config's Clone result is not typed
            // as TelbezoOnuPortVlanTlv.
            retval.TargetPort = targetPort.Clone();
            retval.Config = (TelbezoOnuPortVlanTlv)config.Clone();
            return retval;
        }
        object ICloneable.Clone() { return this.Clone(); }

        public bool Equals(TelbezoOnuPortVlanUtil other)
        {
            if (other == null) return false;
            // Equality depends on the Equals of the port label and config types; the connection is
            // not compared.
            return (TargetPort.Equals(other.TargetPort) && Config.Equals(other.Config));
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            Config.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The port is unpacked in place into the current label object, so the concrete
                // label type already held decides how it is read.
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is caught; it is rethrown with this field's name and
                // the inner FailurePath, so the error shows the route to the failing field. Other
                // exceptions pass through unchanged.
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }

            try
            {
                // Unlike the port, Config is replaced by the object StaticUnpack returns, so the
                // config held before Unpack is discarded.
                Config = TelbezoOnuPortVlanTlv.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Config", e.FailurePath);
            }
        }
    }
}
