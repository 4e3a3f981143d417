/*
 * Holds the single identifying field of the PPPoE+ entry request, an OLT link MAC address, and
 * converts it to and from bytes. Pack writes the six address bytes, Unpack reads them back into
 * the existing address object, and GetByteLength reports that fixed size, so the three must change
 * together. The setter rejects null and raises a property-changed notification only when the value
 * differs.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoePlusEntryForLegacyBridgingModesRequestBase : PackableNotifyBase, IEquatable<GetPppoePlusEntryForLegacyBridgingModesRequestBase>
    {
        public GetPppoePlusEntryForLegacyBridgingModesRequestBase()
        {
            this.oltLink = new Utilities.MacAddress();
        }

        public GetPppoePlusEntryForLegacyBridgingModesRequestBase(Utilities.MacAddress oltLink) : this()
        {
            this.OltLink = oltLink;
        }

        private Utilities.MacAddress oltLink;
        /// <summary>
        /// OLT Communication Link
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.Normal, "OltLink")]
        public Utilities.MacAddress OltLink
        {
            get { return oltLink; }
            set
            {
                // Equality here is whatever the == operator of MacAddress decides; an equal value
                // returns before the null check and raises no notification.
                if (value == this.OltLink)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                oltLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
            }
        }

        public bool Equals(GetPppoePlusEntryForLegacyBridgingModesRequestBase other)
        {
            if (other == null) return false;
            else return (this.OltLink.Equals(other.OltLink));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.OltLink.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The current address object is filled in place rather than replaced, and any
                // failure is reported as a MessageUnpackException naming OltLink.
                this.OltLink.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltLink");
            }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes for the MAC address, matching exactly what Pack writes.
            length += 6;
            return length;
        }
    }
}
