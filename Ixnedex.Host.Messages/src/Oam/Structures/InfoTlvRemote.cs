/*
 * Models a remote info TLV whose classifier is pinned to Remote and whose only field of its own is
 * a LocalRemoteInfo. The constructor sets the classifier on the base and creates an empty Info, so
 * Info starts non-null and the setter keeps it that way. Pack writes the base part and then Info.
 * UnpackClassifiedFields fills the existing Info in place. Equality, cloning and byte length all
 * work on Info alone on top of the base, and the descriptor classes reach Info only through its
 * property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public partial class InfoTlvRemote : InfoTlvBase, IEquatable<InfoTlvRemote>
    {
        private LocalRemoteInfo info;

        public InfoTlvRemote()
        {
            info = new LocalRemoteInfo();
            base.Type = InfoTlvType.Remote;                              //Classifier
        }

        public InfoTlvRemote(LocalRemoteInfo info)
            : this()
        {
            Info = info;
        }

        public LocalRemoteInfo Info
        {
            get { return info; }
            set
            {
                // Assigning the instance already held returns early, so no PropertyChanged is
                // raised; null is rejected with ArgumentNullException.
                if (ReferenceEquals(value, Info))
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        public override InfoTlvType Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                // Assigning Remote is accepted but stores nothing, because the constructor already
                // put Remote in the base; any other value throws, so the classifier cannot change.
                if (value != InfoTlvType.Remote)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Remote");
            }
        }

        public bool Equals(InfoTlvRemote other)
        {
            if (other == null)
                return false;

            return base.Equals(other)
                && Info.Equals(other.Info);
        }

        public override bool Equals(InfoTlvBase other)
        {
            // Accepts InfoTlvRemote or any subclass, then defers to the typed overload, which
            // needs both the base part and Info to match.
            return other != null
                && typeof(InfoTlvRemote).IsAssignableFrom(other.GetType())
                && Equals((InfoTlvRemote)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Info.Pack(writer);
        }

        public InfoTlvRemote CloneSpecific()
        {
            InfoTlvRemote clone = new InfoTlvRemote();
            // The copy gets Info.Clone() rather than this instance's Info reference; only Info is
            // copied, and everything else comes from the new instance's constructor.
            clone.Info = Info.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Reports a constant 15 for the part specific to this class, whatever Info holds.
            int length = 0;
            length += 15;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Info (PO)
            try
            {
                // Reads into the existing Info object, so the Info setter and its PropertyChanged
                // are not involved.
                Info.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rewraps a nested failure with the field name Info and the inner FailurePath;
                // exceptions of other types pass through unchanged.
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
