/*
 * Sends a firmware restart over a stored connection. Each TrySend builds a fresh
 * FirmwareRestartRequest and sends it through that connection, and Send adds ThrowErrorExceptions
 * on top. The object holds no data, so packing writes and reads nothing, and any two non-null
 * instances are equal whatever connection they hold.
 */
using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    // Firmware restart
    /// </summary>
    public class FirmwareRestartUtil : PackableNotifyBase, ICloneable, IEquatable<FirmwareRestartUtil>
    {
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// The connection may be null here, as it is with the parameterless constructor. It has to
        /// be set through ReInitializeOltConnection before TrySend, which passes it on to the
        /// request's TrySend.
        /// </summary>
        public FirmwareRestartUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FirmwareRestartUtil()
            :this(null)
        {}


        #region Communication Members
        /// <summary>
        /// Replaces the connection used by later sends; nothing else changes.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        public FirmwareRestartRequest.SendResult TrySend()
        {
            var req = new FirmwareRestartRequest();
            var bu = req.TrySend(olt);

            return bu;
        }
        #endregion

        #region Cloneable members
        public FirmwareRestartUtil Clone()
        {
            // The copy shares the same connection object rather than getting a new one.
            var n = new FirmwareRestartUtil(this.olt);
            return n;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable members
        public bool Equals(FirmwareRestartUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return true;
        }
        #endregion

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        #endregion
    }
}
