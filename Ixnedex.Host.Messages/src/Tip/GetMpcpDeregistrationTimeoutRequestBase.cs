/*
 * Holds the get request's single Port field and raises PropertyChanged when it is replaced. Pack
 * and Unpack write and read Port as the whole binary payload, and GetByteLength counts it as 8
 * bytes.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;

using JetBrains.Annotations;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    [PublicAPI]
    public class GetMpcpDeregistrationTimeoutRequestBase : PackableNotifyBase, IEquatable<GetMpcpDeregistrationTimeoutRequestBase> 
    {
        private PortLabel port;
        public GetMpcpDeregistrationTimeoutRequestBase()
        {
            port                = new PortLabel();
        }
        public GetMpcpDeregistrationTimeoutRequestBase(PortLabel port) 
            : this()
        {
            Port                = port;
        }

        /// <summary>
        /// OLT EPON port to control
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // Assigning a value equal by == to the current port returns early with no change
                // event; a null that reaches the next check is rejected.
                if(value == Port) return;
                if(value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public bool Equals(GetMpcpDeregistrationTimeoutRequestBase other)
        {
            if(other == null) return false;

            if(!Port.Equals(other.Port))  return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        /// <summary>
        /// Port is unpacked into the existing PortLabel rather than assigned, so no PropertyChanged
        /// is raised. Any failure becomes a MessageUnpackException that names Port.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }

        public virtual int GetByteLength()
        {
            var retVal = 0;
            retVal += 8; // For Port
            return retVal;
        }
    }
}
