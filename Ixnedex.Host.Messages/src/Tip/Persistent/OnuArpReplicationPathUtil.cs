using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Object used to get and set the ARP Replication Path for this ONU port.
    /// 
    /// Makes the getting and setting of the value more simple, and allows
    /// for the ARP Replication Path to be reinterpreted into other formats.
    /// </summary>
    public class OnuArpReplicationPathUtil : PackableNotifyBase, ICloneable, IEquatable<OnuArpReplicationPathUtil>
    {
        private OltCommunication olt;
        private PortLabel onuPort;
        private UInt16 destBmp;

        #region OnuPort
        /// <summary>
        /// Target ONU port
        /// 
        /// The port MUST be valid on the OLT to be useful
        /// 
        /// This value changes to its internal accurate representation
        /// after aquiring it from the OLT. It will always match the
        /// bitmap value.
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }

            set
            {
                // Reference comparison unless PortLabel overloads ==; null is checked after it, so
                // assigning null when the port is already null does not throw.
                if (value == this.OnuPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">OLT connection</param>
        public OnuArpReplicationPathUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            // Starts with a default port label and an empty destination bitmap.
            this.onuPort = new PortLabel();
            this.destBmp = 0;
        }


        /// <summary>
        /// Constructor that does not need an olt link.
        /// </summary>
        public OnuArpReplicationPathUtil()
            : this(null)
        { }

        #region DestBmp
        /// <summary>
        /// Destination bitmap (user ports on port 0, links on port 1-N
        /// </summary>
        public UInt16 DestBmp
        {
            get
            {
                return this.destBmp;
            }

            set
            {
                if (value == this.DestBmp)
                {
                    return;
                }

                this.destBmp = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("DestBmp"));
            }
        }
        #endregion

        /// <summary>
        /// ReInitialize the OLT connection
        /// </summary>
        /// <param name="olt">the new OLT connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Does a framework request to get the ARP Replication Path
        /// 
        /// Errors are upconverted to exceptions
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }


        /// <summary>
        /// Tries to request to get the ARP Replication Path.
        /// 
        /// Does not upconvert errors to exceptions.
        /// </summary>
        /// <returns>SendResult of GetOnuArpReplicationPathRequest</returns>
        public GetOnuArpReplicationPathRequest.SendResult TryGet()
        {
            GetOnuArpReplicationPathRequest req = new GetOnuArpReplicationPathRequest();

            // The port keys the request; the reply's port must match it or SendResult throws.
            req.OnuPort = this.OnuPort;

            GetOnuArpReplicationPathRequest.SendResult res = req.TrySend(this.olt);

            if (res.IsSuccess)
            {
                // Replaces the local label with the port as the OLT reports it.
                this.OnuPort = res.Response.OnuPort;

                this.DestBmp = res.Response.DestBmp;
            }

            return res;
        }

        /// <summary>
        /// Does a framework request to set the ARP Replication Path
        /// 
        /// Errors are upconverted to exceptions
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }


        /// <summary>
        /// Tries to request to set the ARP Replication Path
        /// 
        /// Does not upconvert errors to exceptions.
        /// </summary>
        /// <returns>SendResult of SetOnuArpReplicationPathRequest</returns>
        public SetOnuArpReplicationPathRequest.SendResult TrySet()
        {
            SetOnuArpReplicationPathRequest req = new SetOnuArpReplicationPathRequest();

            req.OnuPort = this.OnuPort;

            req.DestBmp = this.DestBmp;

            SetOnuArpReplicationPathRequest.SendResult res = req.TrySend(this.olt);

            // Only the port is refreshed on success; DestBmp keeps the value that was sent.
            if (res.IsSuccess)
            {
                this.OnuPort = res.Response.OnuPort;
            }

            return res;
        }

        /// <summary>
        /// Creates a copy of the OnuArpReplicationPathUtil object
        /// </summary>
        /// <returns>a new OnuArpReplicationPathUtil object</returns>
        public OnuArpReplicationPathUtil Clone()
        {
            OnuArpReplicationPathUtil ret = new OnuArpReplicationPathUtil(this.olt);

            // The port is cloned to avoid a shared mutable label; the OLT connection is shared.
            ret.OnuPort = this.OnuPort.Clone();

            ret.DestBmp = this.DestBmp;

            return ret;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<OnuArpReplicationPathUtil> Members

        /// <summary>
        /// Typesafe Equals function.
        /// </summary>
        /// <param name="other">Other OnuArpReplicationPathUtil.</param>
        /// <returns>True if all fields are equal, false otherwise.</returns>
        public bool Equals(OnuArpReplicationPathUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return this.OnuPort.Equals(other.OnuPort)
                && this.DestBmp.Equals(other.DestBmp);
        }


        #endregion

        /// <summary>
        /// Packs the ARP Replication Path object into the binary writer
        /// 
        /// Doing this allows for saving and recalling this object.
        /// </summary>
        /// <param name="writer">the writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The layout must match Unpack: the packed port followed by a 2-byte bitmap.
            this.OnuPort.Pack(writer);

            writer.Write(this.DestBmp);
        }


        /// <summary>
        /// Unpacks the ARP Replication Path object from the given binary reader
        /// 
        /// Doing this allows for saving and recalling this object.
        /// </summary>
        /// <param name="reader">the reader that has this object inside</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own try block, so the MessageUnpackException names the field that
            // failed.
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }

            try
            {
                this.DestBmp = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestBmp");
            }
        }

    }
}
