/*
 * Describes the SIP user parameters structure to the message framework, so generic code can list,
 * read and write its fields by name. The structure descriptor hands out its field descriptors in
 * wire order: Width, Account, Name and Password. Each one forwards get, set and presence checks to
 * the matching property on the parent object. Width is read-only because the object computes it.
 * The nested length-field info names Width as the structure's length byte and exposes the object's
 * trailing unparsed bytes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueSipUserParametersDescriptor : StructureDescriptor<TelbezoExtAttributeValueSipUserParameters>
    {
        /// <summary>
        /// The last argument supplies the length-field info below; the PON I/F and multicast
        /// descriptors in this document pass null there instead.
        /// </summary>
        public TelbezoExtAttributeValueSipUserParametersDescriptor()
            : base("TelbezoExtAttributeValueSipUserParameters", "TELBEZO Ext Attribute Value SIP User Parameters", "", Categories.Misc, new TelbezoExtAttributeValueSipUserParametersLengthFieldInfo())
        {
        }


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches Pack and UnpackClassifiedFields: the width byte, then the 16-byte
            // account, 32-byte name and 16-byte password.
            return new IFieldDescriptor[] { new TelbezoExtAttributeValueSipUserParameters_WidthFieldDescriptor(), new TelbezoExtAttributeValueSipUserParameters_AccountFieldDescriptor(), new TelbezoExtAttributeValueSipUserParameters_NameFieldDescriptor(), new TelbezoExtAttributeValueSipUserParameters_PasswordFieldDescriptor() };
        }

        private class TelbezoExtAttributeValueSipUserParametersLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field { get { return new TelbezoExtAttributeValueSipUserParameters_WidthFieldDescriptor(); } }
            /// <summary>
            /// Add 0 with ExcludeSelf means the length byte counts only what follows it, which is
            /// how Width sums 16 + 32 + 16 plus unparsed bytes without itself.
            /// </summary>
            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return LengthFieldOptions.ExcludeSelf; } }

            public IList<Byte> GetUnparsedBytes(Object parent)
            {
                // The cast assumes the parent is the SIP user parameters object; any other type
                // throws InvalidCastException.
                return ((TelbezoExtAttributeValueSipUserParameters)parent).GetUnparsedBytes();
            }
        }
    }

    internal class TelbezoExtAttributeValueSipUserParameters_WidthFieldDescriptor : FieldDescriptor<Byte, TelbezoExtAttributeValueSipUserParameters>
    {
        public TelbezoExtAttributeValueSipUserParameters_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width has no SetValue override because the object computes it from field presence and
        /// unparsed bytes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.Width;
        }
    }

    internal class TelbezoExtAttributeValueSipUserParameters_AccountFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoExtAttributeValueSipUserParameters>
    {
        public TelbezoExtAttributeValueSipUserParameters_AccountFieldDescriptor()
            : base("Account", "Account", "User account, User phone number, and should use ASCII code")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // 16 and 16 mirror the BoundedList<Byte>(16, 16) the object creates for Account, and
            // its setter rejects lists with other bounds.
            return new ListFieldInfo<Byte>(16, 16, null, null);
        }

        public override BoundedList<Byte> GetValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.Account;
        }

        public override void SetValue(TelbezoExtAttributeValueSipUserParameters parent, BoundedList<Byte> value)
        {
            parent.Account = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            // Presence comes from the object's cached width: 128 or more reports the field absent,
            // which also keeps it out of packing.
            return parent.HasAccount;
        }
    }

    internal class TelbezoExtAttributeValueSipUserParameters_NameFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoExtAttributeValueSipUserParameters>
    {
        public TelbezoExtAttributeValueSipUserParameters_NameFieldDescriptor()
            : base("Name", "Name", "User name, SIP port username, and should use ASCII code")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // 32 and 32 mirror the name list the object creates, twice the size of the other two
            // fields.
            return new ListFieldInfo<Byte>(32, 32, null, null);
        }

        public override BoundedList<Byte> GetValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.Name;
        }

        public override void SetValue(TelbezoExtAttributeValueSipUserParameters parent, BoundedList<Byte> value)
        {
            parent.Name = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.HasName;
        }
    }

    internal class TelbezoExtAttributeValueSipUserParameters_PasswordFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TelbezoExtAttributeValueSipUserParameters>
    {
        public TelbezoExtAttributeValueSipUserParameters_PasswordFieldDescriptor()
            : base("Password", "Password", "User password, SIP port password, and should use ASCII code.")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(16, 16, null, null);
        }

        public override BoundedList<Byte> GetValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.Password;
        }

        public override void SetValue(TelbezoExtAttributeValueSipUserParameters parent, BoundedList<Byte> value)
        {
            parent.Password = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueSipUserParameters parent)
        {
            return parent.HasPassword;
        }
    }
}
