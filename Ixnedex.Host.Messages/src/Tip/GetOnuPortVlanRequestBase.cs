/*
 * Holds one port label as the whole content of a request, raises a change notification when that
 * label is replaced, and writes it to or reads it from a binary stream.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuPortVlanRequestBase : PackableNotifyBase, IEquatable<GetOnuPortVlanRequestBase>
    {
        #region Strongly-typed Fields

        private PortLabel onuPort;

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // A value that compares == to the current label returns early without an event.
                // Null is refused, so once constructed onuPort stays non-null.
                if (value == OnuPort) return;
                if (value == null) throw new ArgumentNullException();
                onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        #endregion

        public GetOnuPortVlanRequestBase()
        {
            onuPort = new PortLabel();
        }

        /// <summary>
        /// Chaining to this() first gives onuPort a value, so the setter has a current label to
        /// compare against before the caller's label is stored.
        /// </summary>
        public GetOnuPortVlanRequestBase(PortLabel onuPort)
            : this()
        {
            this.OnuPort = onuPort;
        }

        #region IEquatable<GetOnuPortVlanRequestBase> Members

        public bool Equals(GetOnuPortVlanRequestBase other)
        {
            if ((object) other == null) return false;
            return OnuPort.Equals(other.OnuPort);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The existing label object is filled from the stream rather than replaced, so no
                // change notification is raised.
                OnuPort.Unpack(reader);
            }
            catch (Exception)
            {
                // The inner exception is dropped; only the field name is reported.
                throw new MessageUnpackException("OnuPort");
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;
            // The length is a fixed 8 bytes rather than asking the label, so it must stay in step
            // with what PortLabel.Pack writes.
            len += 8; // OnuPort
            return len;
        }
    }
}
