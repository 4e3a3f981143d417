/*
 * Holds one ONU MAC address as a packable, change-notifying message body;
 * SetOnuRstpControlResponse derives from it. Pack and Unpack delegate to the MacAddress, and
 * GetByteLength counts a fixed 6 bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuRstpControlRequestBase : PackableNotifyBase, IEquatable<GetOnuRstpControlRequestBase>
    {
        #region Fields

        private MacAddress onuMac;

        #endregion Fields

        #region Constructors
        public GetOnuRstpControlRequestBase()
        {
            onuMac = new MacAddress();
        }

        public GetOnuRstpControlRequestBase(MacAddress onuMac)
            : this()
        {
            OnuMac = onuMac;
        }
        #endregion Constructors

        #region Public Properties

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // An equal value returns early, so no PropertyChanged is raised. A null that does
                // not compare equal to the current value throws ArgumentNullException.
                if (value == OnuMac) return;
                if (value == null) throw new System.ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
        #endregion Public Properties

        #region Public Methods

        public bool Equals(GetOnuRstpControlRequestBase other)
        {
            if (other == null) return false;
            return OnuMac.Equals(other.OnuMac);
        }

        #region MessagePartBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any exception from reading the address is replaced by a MessageUnpackException
            // naming OnuMac; the inner exception is not passed on.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OnuMac"); }
        }

        /// <summary>
        /// Virtual so derived messages can add to it; the 6 counted here is the MAC address.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }
        #endregion

        #endregion Public Methods
    }
}
