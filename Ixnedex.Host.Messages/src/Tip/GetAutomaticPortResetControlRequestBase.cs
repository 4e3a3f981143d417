using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class which describes a request packet that will get the automatic port reset response
    /// </summary>
    public class GetAutomaticPortResetControlRequestBase : PackableNotifyBase, IEquatable<GetAutomaticPortResetControlRequestBase>
    {
        #region members
        #region Port

        // Parent Comment: Automatic Port Reset Control
        // Field Comment: GponPort label on ONU whose ports reset modes are requested
        private global::Utilities.PortLabel port;
        #endregion Port

        #endregion members

        #region constructors
        /// <summary>
        /// Port starts as a new label and the setter rejects null, so Port is never null. Pack,
        /// Unpack and Equals rely on that.
        /// </summary>
        public GetAutomaticPortResetControlRequestBase()
            : base()
        {
            this.port = new PortLabel();
        }
        /// <summary>
        /// Goes through the setter, so passing null throws ArgumentNullException after the default
        /// label was made.
        /// </summary>
        public GetAutomaticPortResetControlRequestBase(Utilities.PortLabel port)
            : this()
        {
            this.Port = port;
        }
        #endregion constructors

        #region properties
        #region Port
        // Field Comment: GponPort label on ONU whose ports reset modes are requested
        public global::Utilities.PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (value == this.Port)
                {
                    return;
                }
                if (value == (PortLabel) null)
                {
                    throw new ArgumentNullException();
                }
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #endregion Port
        #endregion properties

        #region IEquatable<GetAutomaticPortResetControlRequestBase> Members
        public bool Equals(GetAutomaticPortResetControlRequestBase other)
        {
            if ((object)other == null) return false;
            return this.Port.Equals(other.Port);
        }
        #endregion

        #region Packable Members
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing label in place rather than assigning Port, so no
                // PropertyChanged is raised. Any inner failure detail is dropped, and only "Port"
                // is reported.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }

        /// <summary>
        /// Counts Port as a fixed 8 bytes, which has to agree with what PortLabel.Pack writes.
        /// Being virtual, it can be overridden to add the bytes of further fields.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Port: GponPort label on ONU whose ports reset modes are requested
            byteLength += 8;
            return byteLength;
        }
        #endregion Packable Members
    }

}
