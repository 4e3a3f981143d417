/*
 * Represents a link-event TLV whose type is fixed to OrganizationSpecific and whose content is a
 * polymorphic OrganizationSpecificLinkEventBase. The value starts as an
 * OrganizationSpecificLinkEventUnknown and is packed after the base fields, contributing its own
 * byte length. On unpack, the value's type is chosen by
 * OrganizationSpecificLinkEventBase.StaticUnpack. Equality, cloning, packing and length all
 * delegate to that nested value, so its type decides the wire layout.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class LinkEventTlvOrganizationSpecific
        :
        LinkEventTlvBase,
        IEquatable<LinkEventTlvOrganizationSpecific>
    {
        #region Instance Data
        private OrganizationSpecificLinkEventBase       value;
        #endregion

        #region PackableBase
        public LinkEventTlvOrganizationSpecific()
        {
            // Starts with an unknown-event placeholder so that Value is never null, and fixes the
            // type through base.Type because the override's setter never stores.
            this.value = new OrganizationSpecificLinkEventUnknown();
            base.Type = LinkEventType.OrganizationSpecific;
        }

        public LinkEventTlvOrganizationSpecific(OrganizationSpecificLinkEventBase value)
            :
            this()
        {
            Value = value;
        }

        public OrganizationSpecificLinkEventBase Value
        {
            get { return value; }
            set
            {
                // The reference check runs first, so assigning the current object is a silent
                // no-op; only after that is null rejected.
                if (value == Value) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public override LinkEventType Type
        {
            get { return base.Type; }
            set
            {
                // OrganizationSpecific may be assigned again with no effect; any other type
                // throws.
                if (value != LinkEventType.OrganizationSpecific)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OrganizationSpecific");
                }
            }
        }
        #endregion

        #region IEquatable<LinkEventTlvOrganizationSpecific> Members
        public Boolean Equals(LinkEventTlvOrganizationSpecific other)
        {
            if (other == null)
            {
                return false;
            }
            // Calls Equals on the nested value, relying on Value being non-null, which the
            // constructor and the setter keep true.
            return ( base.Equals( other ) 
                    && Value.Equals(other.Value) 
                    && true );
        }
        #endregion

        #region LinkEventTlvBase
        public override Boolean Equals(LinkEventTlvBase other)
        {
            return        other != null
                       && typeof( LinkEventTlvOrganizationSpecific ).IsAssignableFrom(other.GetType())
                       && Equals( other as LinkEventTlvOrganizationSpecific )
                   ;
        }
        #endregion

        #region IPackable Members
        public override void Pack( BinaryWriter writer )
        {
            // Writes the common TLV fields, then hands the same writer to the nested value's Pack.
            base.Pack(writer);
            (Value as Ixnedex.Host.MessageFramework.PackableBase).Pack(writer);
        }
        #endregion

        #region Clone
        public LinkEventTlvOrganizationSpecific CloneSpecific()
        {
            LinkEventTlvOrganizationSpecific clone = new LinkEventTlvOrganizationSpecific();
            // Calls the nested value's Clone instead of sharing the reference; if that Clone
            // returned something other than an OrganizationSpecificLinkEventBase, the as cast
            // would yield null and the setter would throw.
            clone.Value = Value.Clone() as OrganizationSpecificLinkEventBase;
            return clone;
        }
        #endregion

        #region IHasByteLength Members
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // The TLV's specific length is whatever the nested value reports as its full byte
            // length.
            length += ((IHasByteLength) Value).GetByteLength();
            return length;
        }
        #endregion

        #region PackableNotifyBase Memebrs
        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
          // StaticUnpack reads the value and picks its concrete event type. A
          // MessageUnpackException raised inside it is rethrown naming Value together with the
          // inner failure path; exceptions of other types pass through unwrapped.
          try
          { Value = OrganizationSpecificLinkEventBase.StaticUnpack( reader ); }
          catch(MessageUnpackException unpackExcep)
          { throw new MessageUnpackException("Value", unpackExcep.FailurePath); }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
