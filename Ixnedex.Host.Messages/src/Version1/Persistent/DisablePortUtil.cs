/*
 * Keeps a port label and an OltCommunication connection so a Disable Port request can be sent
 * repeatedly. TrySend builds a DisablePortRequest from the stored label, sends it and, on success,
 * takes the label the response returns. Send adds ThrowErrorExceptions on top of TrySend. Only the
 * label is packed, unpacked, compared and cloned. The connection is not serialized, so it has to
 * be supplied again through ReInitializeOltConnection after the object is rebuilt from bytes.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class DisablePortUtil : PackableNotifyBase, ICloneable, IEquatable<DisablePortUtil>
    {
        OltCommunication olt;

        public DisablePortUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            portToDisable = new PortLabel();
        }
        /// <summary>
        /// Leaves the connection null. ReInitializeOltConnection must supply one before Send or
        /// TrySend is used.
        /// </summary>
        public DisablePortUtil() : this(null) { }

        /// <summary>
        /// Replaces the stored connection. Later sends use the new one, and the port label stays as
        /// it is.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        private PortLabel portToDisable;
        public PortLabel PortToDisable
        {
            get { return portToDisable; }
            set 
            { 
                if (value == PortToDisable) 
                {
                    return;
                }
                if (value == null) 
                {
                    throw new ArgumentNullException();
                }
                portToDisable = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortToDisable"));
            }
        }

        public void Send()
        {
            DisablePortRequest.SendResult result = TrySend();
            result.ThrowErrorExceptions();
        }

        /// <summary>
        /// Passes the stored connection as it is, so the connection has to be set first. A
        /// SendResult constructor mismatch on the port can throw here before a result is returned.
        /// </summary>
        public DisablePortRequest.SendResult TrySend()
        {
            DisablePortRequest request = new DisablePortRequest();
            request.PortToDisable = PortToDisable;
            
            DisablePortRequest.SendResult result = request.TrySend(olt);
            
            // Only a successful reply replaces the stored label. This raises PropertyChanged when
            // the returned label differs, and a failed send leaves the label unchanged.
            if (result.IsSuccess)
            {
                PortToDisable = result.Response.PortToDisable;
            }
            
            return result;
        }
        /// <summary>
        /// The clone shares the same connection object but gets its own copy of the port label.
        /// </summary>
        public DisablePortUtil Clone()
        {
            DisablePortUtil result = new DisablePortUtil(olt);
            result.PortToDisable = this.PortToDisable.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Equality ignores the connection, so two utilities bound to different OLTs but the same
        /// port compare equal.
        /// </summary>
        public bool Equals(DisablePortUtil other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return
                PortToDisable.Equals(other.PortToDisable);
        }
        
                
        /// <summary>
        /// Packs and unpacks only PortToDisable, and unpack errors are re-labelled with that field
        /// name as in the message classes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            PortToDisable.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                PortToDisable.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("PortToDisable", ex.FailurePath);
            }
        }
    }
}
