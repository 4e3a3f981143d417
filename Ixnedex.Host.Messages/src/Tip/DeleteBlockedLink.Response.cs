using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Unblock link so that it may register
    /// </summary>
    public class DeleteBlockedLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteBlockedLinkResponse>
    {
        /// <summary>
        /// Created in the constructor and guarded against null by the setter, as in the request.
        /// </summary>
        private PortLabel eponPort;

        #region Constructors and Initializers
        /// <summary>
        /// Default constructor providing default values
        /// </summary>
        public DeleteBlockedLinkResponse()
        {
            eponPort = new PortLabel();
        }
        #endregion

        #region Fields

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel EponPort
        {
            get {
                return eponPort;
            }
            set
            {
                if (value == EponPort) return;
                if (value == null) throw new ArgumentNullException();
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        #endregion

        /// <summary>
        /// This must equal the request's ID 17 for the pairing in the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get {
                return 17;
            }
        }

        #region Object.Equals support and Cloning methods

        /// <summary>
        /// Used internally by Object.Equals
        /// </summary>
        /// <param name="other">Other DeleteBlockedLinkResponse to compare</param>
        /// <returns>True if equal, False otherwise</returns>
        public bool Equals(DeleteBlockedLinkResponse other)
        {
            // The response's identity is only its EponPort, the field echoed back from the
            // request.
            if ((object)other == null) return false;

            return
                EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The response body is only the 8-byte port label, echoed from the request.
            EponPort.Pack(writer);
        }

        /// <summary>
        /// Does NOT call OnPropertyChanged
        /// </summary>
        /// <param name="reader">Deserializer to use</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failure is reported under the field name, so the caller can see that the port
                // label could not be read.
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {

                throw new MessageUnpackException("EponPort");
            }
        }

        /// <summary>
        /// Returns the current length of this object in bytes. 
        /// </summary>
        /// <returns>The length of this object, in bytes.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 8; // EponPort

            return length;
        }

        public DeleteBlockedLinkResponse Clone()
        {
            DeleteBlockedLinkResponse item = new DeleteBlockedLinkResponse();

            // The clone gets its own port label, not a shared reference.
            item.EponPort = EponPort.Clone();

            return item;
        }

        object ICloneable.Clone()
        {
            return (object)Clone();
        }

        #endregion
    }
}
