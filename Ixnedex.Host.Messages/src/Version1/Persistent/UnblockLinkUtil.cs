/*
 * Wraps the UnblockLink exchange in a reusable object that keeps an OLT connection and the link's
 * MAC address between sends. TrySend builds an UnblockLinkRequest from LinkReg, sends it on the
 * stored connection, and on success copies the response's LinkReg back; Send does the same and
 * then hands the result to ThrowErrorExceptions. Only LinkReg takes part in equality and in Pack
 * and Unpack; clones share the connection and it is never serialized.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net.NetworkInformation;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    #region UnblockLink
    public class UnblockLinkUtil : PackableNotifyBase, ICloneable, IEquatable<UnblockLinkUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress linkReg;

        /// <summary>
        /// The connection may be null here, as the parameterless constructor passes it, and it must
        /// be set through ReInitializeOltConnection before TrySend or Send.
        /// </summary>
        public UnblockLinkUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            linkReg = new MacAddress();
        }

        /// <summary>Ctor to provide null OltComm and default values</summary>
        public UnblockLinkUtil()
            : this(null)
        {
        }


        #region Properties
        /// <summary>MAC address</summary>
        public MacAddress LinkReg
        {
            get { return linkReg; }
            set
            {
                if (value == LinkReg) return;
                if (value == null) throw new ArgumentNullException();
                linkReg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
            }
        }
        #endregion 


        #region Functions
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        public UnblockLinkRequest.SendResult TrySend()
        {
            UnblockLinkRequest request = new UnblockLinkRequest();
            request.LinkReg = LinkReg;
            // SendResult throws when a successful reply carries a different LinkReg, so on success
            // the value copied back is equal to the one sent.
            UnblockLinkRequest.SendResult response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                LinkReg = response.Response.LinkReg;
            }
            return response;
        }
        #endregion
        #region Required Methods
        public UnblockLinkUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of LinkReg.
            UnblockLinkUtil cloned = new UnblockLinkUtil(olt);
            cloned.LinkReg = LinkReg.Clone();
            return cloned;
        }
        Object ICloneable.Clone() { return Clone(); }

        public bool Equals(UnblockLinkUtil other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return LinkReg.Equals(other.LinkReg);
        }

        public override void Pack(BinaryWriter writer)
        {
            LinkReg.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The address is read into the existing MacAddress object, so LinkReg changes without
            // a PropertyChanged event.
            try { LinkReg.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkReg"); }
        }
        #endregion
    }

    #endregion
}
