/*
 * Holds the OltReady response payload, a single OltInfo, and hands binary packing and unpacking to
 * that structure. Info is never null: the constructor creates one and the setter rejects null,
 * raising PropertyChanged only when the value changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class OltReadyMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<OltReadyMessage>
    {
        private OltInfo info;

        public OltReadyMessage()
        {
            info = new OltInfo();
        }

        public OltInfo Info
        {
            get { return info; }
            set
            {
                // A value that compares equal by == to the current one returns here, before the
                // null check and without a change notification.
                if (value == Info) return;
                if (value == null) throw new ArgumentNullException();

                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        #region IMessagePart

        ushort IMessagePart.MessageID { get { return 0x8000; } }

        public bool Equals(OltReadyMessage other)
        {
            if (other == null) return false;
            return Info.Equals(other.Info);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            Info.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing Info object in place. A MessageUnpackException is
                // rethrown as a new one naming Info, carrying the inner FailurePath; other
                // exception types pass through unchanged.
                Info.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Info", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;
            // Returns the constant 0x5b whatever Info holds; the length is not computed from Info.
            len += 0x5b;
            return len;
        }

        public OltReadyMessage Clone()
        {
            var other = new OltReadyMessage();
            // Assigns Info.Clone() rather than the same reference, going through the Info setter.
            other.Info = Info.Clone();
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
