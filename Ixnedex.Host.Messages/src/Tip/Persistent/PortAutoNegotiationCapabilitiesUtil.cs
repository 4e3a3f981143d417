using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Stateful wrapper for one port's auto-negotiation settings. It keeps the last known port and
    /// caps, pushes CurrentCaps with Set (0x81) and refreshes all fields with Get (0x80). It packs
    /// to 8 bytes of port plus two 16-bit cap values.
    /// </summary>
    public class PortAutoNegotiationCapabilitiesUtil : PackableNotifyBase, ICloneable, IEquatable<PortAutoNegotiationCapabilitiesUtil>
    {
        private OltCommunication olt;

        PortLabel onuPort;
        OnuAutoNegoCaps currentCaps;
        OnuAutoNegoCaps physicalCaps;

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="olt">OLT communication to use</param>
        public PortAutoNegotiationCapabilitiesUtil(OltCommunication olt)
        {
            // The OLT link may be null here, as the parameterless constructor passes null. It must
            // be set through ReInitializeOltConnection before Set or Get is used.
            ReInitializeOltConnection(olt);
            this.onuPort = new PortLabel();
            // Caps start at None until a Get fills them from the OLT.
            this.currentCaps = OnuAutoNegoCaps.None;
            this.physicalCaps = OnuAutoNegoCaps.None;
        }

        /// <summary>
        /// Default constructor, don't forget to initialize the olt!!
        /// </summary>
        public PortAutoNegotiationCapabilitiesUtil()
            : this((OltCommunication)null)
        {
        }

        #region Properties
        /// <summary>
        /// ONU port to manage
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                //If we are setting the same value, ignore the rest of this
                if (value == OnuPort) { return; }

                if (value == null) { throw new ArgumentNullException(); }
                this.onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        /// <summary>
        /// Bitmap of current capabilities
        /// </summary>
        public OnuAutoNegoCaps CurrentCaps
        {
            get
            {
                return this.currentCaps;
            }
            set
            {
                //If we are setting the same value, ignore the rest of this
                if (value == CurrentCaps) { return; }

                this.currentCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentCaps"));
            }
        }
        /// <summary>
        /// Bitmap of physical capabilities
        /// </summary>
        public OnuAutoNegoCaps PhysicalCaps
        {
            get
            {
                return this.physicalCaps;
            }
            set
            {
                //If we are setting the same value, ignore the rest of this
                if (value == PhysicalCaps) { return; }

                this.physicalCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhysicalCaps"));
            }
        }
        #endregion

        #region Messaging & Reinit Connection
        /// <summary>
        /// Method for reinitializing the communication without having to rebuild the values.
        /// </summary>
        /// <param name="olt">OLT communication to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only swaps the link; the cached port and caps are kept.
            this.olt = olt;
        }

        /// <summary>
        /// setter method
        /// </summary>
        /// <exception cref="SendRawMessageException"/>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }


        /// <summary>
        /// setter method
        /// </summary>
        /// <returns>the result of sending the message</returns>
        public SetPortAutoNegotiationCapabilitiesRequest.SendResult TrySet()
        {
            var request = new SetPortAutoNegotiationCapabilitiesRequest();
            // The request shares this object's PortLabel instance rather than a clone.
            request.OnuPort = this.OnuPort;
            // Only CurrentCaps is sent. PhysicalCaps is read-only from this object's point of view
            // and is never written to the OLT.
            request.CurrentCaps = this.CurrentCaps;
            var result = request.TrySend(this.olt);

            // OnuPort is updated only on success. SendResult has already thrown if the echoed port
            // differed, so this reassigns an equal port.
            if (result.IsSuccess)
            {
                this.OnuPort = result.Response.OnuPort;
            }

            return result;
        }

        /// <summary>
        /// getter method
        /// </summary>
        /// <exception cref="SendRawMessageException"/>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }


        /// <summary>
        /// getter method
        /// </summary>
        /// <returns>the result of sending the message</returns>
        public GetPortAutoNegotiationCapabilitiesRequest.SendResult TryGet()
        {
            var request = new GetPortAutoNegotiationCapabilitiesRequest();
            request.OnuPort = this.OnuPort;
            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // On success all three fields are replaced from the reply, raising PropertyChanged
                // for each value that changed. On failure the cached values stay unchanged.
                this.OnuPort = result.Response.OnuPort;
                this.CurrentCaps = result.Response.CurrentCaps;
                this.PhysicalCaps = result.Response.PhysicalCaps;
            }

            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        public PortAutoNegotiationCapabilitiesUtil Clone()
        {
            // The copy shares the same OLT link; only the port is deep-cloned.
            var result = new PortAutoNegotiationCapabilitiesUtil(this.olt);

            result.OnuPort = this.OnuPort.Clone();
            result.CurrentCaps = this.CurrentCaps;
            result.PhysicalCaps = this.PhysicalCaps;

            return result;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion


        #region Utilities.IEquatable<PortAutoNegotiationCapabilitiesUtil> Members
        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(PortAutoNegotiationCapabilitiesUtil other)
        {
            if ((object)other == null) { return false; }


            // The OLT link is not part of equality, only the port and the two caps.
            return
                OnuPort.Equals(other.OnuPort) &&
                CurrentCaps.Equals(other.CurrentCaps) &&
                PhysicalCaps.Equals(other.PhysicalCaps);
        }
        #endregion


        #region PackableBase Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer">binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            // Caps are written as 16-bit values, so any flag above bit 15 would be lost.
            writer.Write((UInt16)CurrentCaps);
            writer.Write((UInt16)PhysicalCaps);
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader">binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
            try
            {
                // Each field has its own try, so a short buffer is reported under the first field
                // that failed.
                CurrentCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CurrentCaps");
            }
            try
            {
                PhysicalCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhysicalCaps");
            }
        }
        #endregion
    }
}
