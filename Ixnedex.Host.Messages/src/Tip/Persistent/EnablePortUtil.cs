/*
 * Holds a port label and an OltCommunication connection for enabling a port on the OLT. TrySend
 * builds an EnablePortRequest from the stored label, sends it, and on success stores the label
 * from the reply. Send adds ThrowErrorExceptions. The connection is set through the constructor or
 * ReInitializeOltConnection, and it is excluded from Pack, Unpack and Equals, which cover only the
 * label.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class EnablePortUtil : PackableNotifyBase, ICloneable, IEquatable<EnablePortUtil>
    {
        private OltCommunication olt;
        /// <summary>
        /// Never null: the constructor creates an empty label and the setter rejects null.
        /// </summary>
        private PortLabel portToEnable;

        public EnablePortUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.portToEnable = new PortLabel();
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection is called.
        /// </summary>
        public EnablePortUtil()
            : this((OltCommunication)null)
        {
        }

        /// <summary>
        /// OLT/ONU port to enable
        /// </summary>
        public PortLabel PortToEnable
        {
            get { return this.portToEnable; }
            set
            {
                if (value == this.PortToEnable)
                    return;

                if(value == null)
                    throw new ArgumentNullException();

                this.portToEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToEnable"));
            }
        }
        
        /// <summary>
        /// Only swaps the stored reference. The next TrySend uses the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>
        /// On failure, the stored label is left as it was and the caller reads the error from the
        /// result.
        /// </summary>
        public EnablePortRequest.SendResult TrySend()
        {
            var request = new EnablePortRequest();
            request.PortToEnable = this.PortToEnable;

            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // SendResult has already thrown if the reply's port differed, so the stored value
                // is equal to the sent one. Only the object reference may change.
                this.PortToEnable = result.Response.PortToEnable;
            }
            return result;
        }
        /// <summary>
        /// The clone shares the connection but gets its own copy of the label.
        /// </summary>
        public EnablePortUtil Clone()
        {
            EnablePortUtil returnValue = new EnablePortUtil(olt);
            returnValue.PortToEnable = this.PortToEnable.Clone();
            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }
        public bool Equals(EnablePortUtil other)
        {
            if (other == null)
                return false;

            return (
                this.PortToEnable.Equals(other.PortToEnable));
        }
        public override void Pack(BinaryWriter writer)
        {
            this.PortToEnable.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Read failures become MessageUnpackException naming PortToEnable.
            try { this.PortToEnable.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("PortToEnable"); }
        }
    }
}
