/*
 * Defines the reply of message 322, which carries only the MAC address of the ONU it concerns and
 * packs to a fixed six bytes; the request's SendResult compares this address with the one that was
 * sent.
 */
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastGroupsNIResponse :
        PackableBase,
        IMessageResponse,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<TelbezoClearMulticastGroupsNIResponse>
    {
        private MacAddress targetOnu;

        /// <summary>
        /// MAC address of the ONU the response comes from.
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Keeps the address non-null, so the packing and equality code can dereference it
                // without checks.
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
            }
        }

        public TelbezoClearMulticastGroupsNIResponse()
        {
            // The default address lets Unpack read straight into an existing object.
            TargetOnu = new MacAddress();
        }

        #region Proper implementation of IMessagePart

        /// <summary />
        /// <see cref="IMessagePart">
        ushort IMessagePart.MessageID { get { return 322; } }

        #endregion

        #region Standard Message Part Overrides

        /// <summary />
        /// <see cref="IEquatable{TelbezoClearMulticastGroupsNIResponse}">
        public bool Equals(TelbezoClearMulticastGroupsNIResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Equality rests on the address alone.
            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary />
        /// <see cref="PackableBase.Pack" />
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary />
        /// <see cref="PackableBase.Unpack" />
        public override void Unpack(BinaryReader reader)
        {
            // Reads the address into the object created by the constructor; nothing else follows
            // it in this message.
            TargetOnu.Unpack(reader);
        }

        /// <summary />
        /// <see cref="IHasByteLength.GetByteLength" />
        public int GetByteLength()
        {
            int result = 0;
            // Six bytes for the address, which is the whole length of this message.
            result += 6; // TargetOnu
            return result;
        }

        /// <summary />
        /// <see cref="ICloneable.Clone" />
        public TelbezoClearMulticastGroupsNIResponse Clone()
        {
            TelbezoClearMulticastGroupsNIResponse result = new TelbezoClearMulticastGroupsNIResponse();
            // The copy receives a cloned address rather than a shared reference.
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
