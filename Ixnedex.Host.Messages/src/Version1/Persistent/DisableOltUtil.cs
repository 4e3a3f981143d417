using System;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// The DisableOlt Utility class provides easy access to disabling an OLT.
    /// </summary>
    public class DisableOltUtil : PackableNotifyBase, ICloneable, IEquatable<DisableOltUtil>
    {
        private OltCommunication olt;
        /// <summary>
        /// Constructs a Utility object for the given OLT connection.
        /// </summary>
        /// <param name="olt">the communication resource</param>
        public DisableOltUtil(OltCommunication olt)
        {
            // Null is allowed here, as the parameterless constructor shows. It then has to be set
            // before sending.
            this.ReInitializeOltConnection(olt);
        }

        public DisableOltUtil()
            : this((OltCommunication)null)
        {
        }
        
        /// <summary>
        /// Changes the OLT connection that this instance is used for.  It does not copy any settings from the old to the new connection.  It can only be used for non-persistent instances.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a disable request to the OLT.  Throws on failure.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a disable request to the OLT.
        /// </summary>
        /// <returns>Response and error status</returns>
        public DisableOltRequest.SendResult TrySend()
        {
            DisableOltRequest disableOltRequest = new DisableOltRequest();
            // Each call builds a new request, because the message has no state worth keeping
            // between sends.
            DisableOltRequest.SendResult disableOltResult = disableOltRequest.TrySend(this.olt);

            return disableOltResult;
        }

        #region ICloneable<DisableOltUtil> Members
        /// <summary>
        /// Creates and returns a copy of the Disable Olt Utility object.
        /// </summary>
        /// <returns>The clone</returns>
        public DisableOltUtil Clone()
        {
            // The clone shares the connection object. There are no settings to copy.
            return new DisableOltUtil(this.olt)
            {
            };
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<DisableOltUtil> Members

        public bool Equals(DisableOltUtil other)
        {
            if (other == null) return false;
            // With no state, any two non-null utilities are equal regardless of connection.
            return (
                true   );
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all of the settings and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching settings, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion
    }
}
