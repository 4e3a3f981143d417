/*
 * Response base that carries one OltQueueLabel target and hands packing, unpacking and equality to
 * it, keeping Target non-null from construction on.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetMulticastSlaForSharedVlanResponseBase : PackableNotifyBase, IEquatable<SetMulticastSlaForSharedVlanResponseBase>
    {
        public SetMulticastSlaForSharedVlanResponseBase()
        {
            // Starting with a fresh label gives Equals, Pack and Unpack a non-null Target to call
            // into.
            target = new OltQueueLabel();
        }
            
        /// <summary>
        /// Runs the parameterless constructor first, then assigns the given label through the
        /// setter, so the setter's null check applies to it.
        /// </summary>
        public SetMulticastSlaForSharedVlanResponseBase(OltQueueLabel target) : this()
        {
            this.Target = target;
        }

        private OltQueueLabel target;
        public OltQueueLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                // The equality test runs before the null check, so assigning the label already
                // held returns without raising an event.
                if (value == this.Target)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public bool Equals(SetMulticastSlaForSharedVlanResponseBase other)
        {
            if (other == null) return false;
            if (!this.Target.Equals(other.Target)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing label in place rather than assigning a new one, so no
                // PropertyChanged for Target is raised.
                this.Target.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Puts Target in front of the inner failure path; exceptions of other types pass
                // through unchanged.
                throw new MessageUnpackException("Target", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // A fixed count of 10, not asked of Target.
            byteLength += 10;
            return byteLength;
        }
    }
}
