/*
 * Holds an OLT EPON port and a connection so that a clear-all-assigned-link-LLID request can be
 * sent from one object. TrySend builds a new ClearAllAssignedLinkLlidRequest from the current port
 * and sends it over the stored connection. On success, it takes the port back from the response.
 * Send wraps TrySend and raises the result's error exceptions. Pack, Unpack, Equals and Clone work
 * on the port alone, so the connection is never serialized or compared.
 */
using System;
using System.ComponentModel;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ClearAllAssignedLinkLlidUtil
        : PackableNotifyBase
        , ICloneable
        , IEquatable<ClearAllAssignedLinkLlidUtil>
    {
        OltCommunication olt;
        PortLabel oltEponPort;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllAssignedLinkLlidUtil"/> class.
        /// </summary>
        /// <param name="olt">Used to specify a specific io source to use when 
        /// the <see cref="Send()"/> method is called.</param>
        public ClearAllAssignedLinkLlidUtil(OltCommunication olt)
        {
            // The parameterless constructor passes null here, and TrySend calls Send on this
            // value. A null connection must therefore be replaced through
            // ReInitializeOltConnection before sending.
            this.ReInitializeOltConnection(olt);
            this.oltEponPort = new PortLabel();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllAssignedLinkLlidUtil"/> class.
        /// </summary>
        public ClearAllAssignedLinkLlidUtil()
            : this(null)
        {
        }

        public PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }
            set
            {
                // Assigning the current value returns early without raising PropertyChanged; null
                // is rejected only after that check.
                if (value == OltEponPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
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

        public ClearAllAssignedLinkLlidRequest.SendResult TrySend()
        {
            var request = new ClearAllAssignedLinkLlidRequest();
            // The request holds this object's own PortLabel instance, not a copy.
            request.OltEponPort = this.OltEponPort;
            var result = request.TrySend(this.olt);
            // On success, the SendResult constructor has already thrown if the response port
            // differed from the request port, so this adopts an equal value.
            if (result.IsSuccess)
            {
                this.OltEponPort = result.Response.OltEponPort;
            }

            return result;
        }

        /// <summary>
        /// Creates a new <see cref="ClearAllAssignedLinkLlidUtil"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="ClearAllAssignedLinkLlidUtil"/> copy of this instance.</returns>
        public ClearAllAssignedLinkLlidUtil Clone()
        {
            // The clone shares the same connection but gets its own copy of the port.
            var result = new ClearAllAssignedLinkLlidUtil(this.olt);
            result.OltEponPort = this.OltEponPort.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region IEquatable<ClearAllAssignedLinkLlidUtil> Members

        public bool Equals(ClearAllAssignedLinkLlidUtil other)
        {
            if (other == null)
                return false;
            return this.OltEponPort.Equals(other.OltEponPort);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing PortLabel in place; any exception becomes a
                // MessageUnpackException naming OltEponPort.
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("OltEponPort");
            }
        }

        #endregion
    }
}
