/*
 * Wraps the DisableOlt command around a stored OLT connection. TrySend builds a fresh
 * DisableOltRequest and sends it on that connection, and Send throws if the result reports an
 * error. The connection comes from the constructor or from ReInitializeOltConnection; the
 * parameterless constructor leaves it null.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DisableOltUtil : PackableNotifyBase, ICloneable, IEquatable<DisableOltUtil>
    {
        private OltCommunication olt;
        public DisableOltUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
        }
        public DisableOltUtil()
            : this((OltCommunication)null)
        {
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// A new request is built on every call because the request carries no data. If no
        /// connection has been set, DisableOltRequest.TrySend calls Send on null and throws.
        /// </summary>
        public DisableOltRequest.SendResult TrySend()
        {
            DisableOltRequest req = new DisableOltRequest();
            DisableOltRequest.SendResult res = req.TrySend(olt);
            return res;
        }
        public DisableOltUtil Clone()
        {
            DisableOltUtil copy = new DisableOltUtil(this.olt);
            return copy;
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        /// <summary>
        /// The connection is ignored, so any two non-null instances compare equal.
        /// </summary>
        public bool Equals(DisableOltUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return true;
        }
        /// <summary>
        /// Nothing is persisted; the connection is not written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
    }
}
