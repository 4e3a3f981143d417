using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// A utility used to easily get/set telbezo port multicast stripping.
    /// </summary>
    /// <remarks>
    /// This utility is custom.
    /// </remarks>
    public class TelbezoPortMulticastStrippingUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoPortMulticastStrippingUtil>
    {
        private OltCommunication olt;

        private TelbezoOnuPortLabelBase targetPort;
        private byte reserved;
        private TelbezoOnuMulticastStripInfo vlanStrippingConfig;

        #region Explicit Construction Methods

        /// <summary>
        /// Initializes a new TelbezoPortMulticastStrippingUtil with default values.
        /// </summary>
        /// <param name="olt">Host's OltCommunication object to send messages with.</param>
        public TelbezoPortMulticastStrippingUtil(OltCommunication olt)
            : base()
        {
            // This runs before the defaults are set. A null connection is stored as is, and only
            // sending needs a connection.
            ReInitializeOltConnection(olt);

            // Set up default values
            targetPort = new TelbezoOnuPortLabel21();
            reserved = 0;
            vlanStrippingConfig = new TelbezoOnuMulticastStripInfoNoStrip();
        }

        /// <summary>
        /// Initializes a new TelbezoPortMulticastStrippingUtil with default values.
        /// </summary>
        public TelbezoPortMulticastStrippingUtil()
            : this(null)
        {
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same instance returns early, so no PropertyChanged event is raised
                // for it.
                if (object.ReferenceEquals(value, this.TargetPort))
                    return;

                // A null is rejected here, after the reference check. Pack, Clone and Equals all
                // dereference TargetPort without checking it.
                if (value == null)
                    throw new ArgumentNullException();


                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Reserved -- set to 0
        /// </summary>
        public byte Reserved
        {
            get { return reserved; }
            set
            {

                // Don't call PropertyChanged if nothing changed.
                if (value == Reserved)
                    return;

                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// VLAN stripping configuration
        /// </summary>
        public TelbezoOnuMulticastStripInfo VlanStrippingConfig
        {
            get { return vlanStrippingConfig; }
            set
            {
                // Only a different instance counts as a change. An equal but distinct object still
                // raises PropertyChanged.
                if (object.ReferenceEquals(value, this.VlanStrippingConfig))
                    return;

                // VlanStrippingConfig must never be null, because Pack, Clone and Equals
                // dereference it.
                if (value == null)
                    throw new ArgumentNullException();


                vlanStrippingConfig = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanStrippingConfig"));
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Reinitializes the communcations object.
        /// </summary>
        /// <param name="olt">OLT Communications object.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Gets telbezo port multicast stripping using the message GetTelbezoPortMulticastStripping.
        /// </summary>
        /// <exception cref="Utilities.PersistentMessageUtilGetException">Error occurred while trying to send the message request or get the response.</exception>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Tries to get telbezo port multicast stripping using the message GetTelbezoPortMulticastStripping.
        /// </summary>
        public GetTelbezoPortMulticastStrippingRequest.SendResult TryGet()
        {
            GetTelbezoPortMulticastStrippingRequest request = new GetTelbezoPortMulticastStrippingRequest();

			// Only the port is sent. The reserved byte and strip settings are read back from the
			// reply.
			request.TargetPort = this.TargetPort;

            GetTelbezoPortMulticastStrippingRequest.SendResult result = request.TrySend(olt);

            // On failure the local fields are left untouched, so the object keeps the values it
            // held before the call.
            if (result.IsSuccess)
			{
                // The values are assigned through the properties, so listeners receive
                // PropertyChanged for each field that differs.
                TargetPort = result.Response.TargetPort;
                Reserved = result.Response.Reserved;
                VlanStrippingConfig = result.Response.VlanStrippingConfig;
			}

            return result;
        }

        /// <summary>
        /// Sets telbezo port multicast stripping using the message SetTelbezoPortMulticastStripping.
        /// </summary>
        /// <exception cref="Utilities.PersistentMessageUtilGetException">Error occurred while trying to send the message request or get the response.</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Tries to set telbezo port multicast stripping using the message SetTelbezoPortMulticastStripping.
        /// </summary>
        public SetTelbezoPortMulticastStrippingRequest.SendResult TrySet()
        {
            SetTelbezoPortMulticastStrippingRequest request = new SetTelbezoPortMulticastStrippingRequest();

			// The request shares these object references with this utility; they are not cloned.
			request.TargetPort = this.TargetPort;
            request.Reserved = this.Reserved;
            request.VlanStrippingConfig = this.VlanStrippingConfig;

            SetTelbezoPortMulticastStrippingRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
			{
                // On success only TargetPort is refreshed from the reply. Reserved and
                // VlanStrippingConfig keep the values that were sent.
                TargetPort = result.Response.TargetPort;
			}

            return result;
        }

        #endregion

        #region IEquatable<TelbezoPortMulticastStripping> Members

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>Object with the same properties.</returns>
        public TelbezoPortMulticastStrippingUtil Clone()
        {
            // The clone shares the same connection object, but gets its own copies of the port and
            // strip info.
            TelbezoPortMulticastStrippingUtil newObject = new TelbezoPortMulticastStrippingUtil(this.olt);

            newObject.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            newObject.Reserved = this.Reserved;
            newObject.VlanStrippingConfig = (TelbezoOnuMulticastStripInfo)this.VlanStrippingConfig.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Checks if two objects are equal.
        /// </summary>
        /// <param name="other">Other object to compare to.</param>
        /// <returns>True if objects are equal, false otherwise.</returns>
        public bool Equals(TelbezoPortMulticastStrippingUtil other)
        {
            if (other == null)
                return false;

            // Equality covers the three data fields only. The connection is not compared, so two
            // utilities on different connections can be equal.
            if (this.TargetPort.Equals(other.TargetPort))
                if (this.Reserved.Equals(other.Reserved))
                    if (this.VlanStrippingConfig.Equals(other.VlanStrippingConfig))
                        return true;
                    else
                        return false;
                else
                    return false;
            else
                return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the TelbezoPortMulticastStripping into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// BinaryWriter to pack data into.  The BinaryWriter has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Byte order is the port label, then one reserved byte, then the strip info. Unpack
            // reads in the same order.
            this.TargetPort.Pack(writer);
            writer.Write(this.Reserved);
            this.VlanStrippingConfig.Pack(writer);
        }

        /// <summary>
        /// Unpacks the TelbezoPortMulticastStripping from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">
        /// BinaryReader to extract data from.  The BinaryReader has default use which is Little Endian, but this
        /// uses Big Endian, so any character or numeric values must spelled out.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {

            try
            {
                // Each field is read in its own try block, so a failure is reported under that
                // field's name. The nested FailurePath is kept, which gives a path such as
                // TargetPort followed by the inner failing part.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

            try
            {
                // A short stream makes ReadByte throw EndOfStreamException. That is reported as an
                // unpack failure of Reserved.
                this.Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            try
            {
                // Any fields assigned before a failure stay set. A failed Unpack can therefore
                // leave the object only partly updated.
                this.VlanStrippingConfig = TelbezoOnuMulticastStripInfo.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("VlanStrippingConfig", ex.FailurePath);
            }

        }

        #endregion

    }
}
