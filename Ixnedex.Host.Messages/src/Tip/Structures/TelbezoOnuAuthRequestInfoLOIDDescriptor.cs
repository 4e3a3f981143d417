/*
 * Exposes the LOID authentication structure to the framework as two byte-list fields, Loid and
 * Password, in the order they are packed. Type is not among the listed fields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class TelbezoOnuAuthRequestInfoLoidDescriptor : StructureDescriptor<TelbezoOnuAuthRequestInfoLoid>
    {
        /// <summary>
        /// Basic constructor
        /// </summary>
        public TelbezoOnuAuthRequestInfoLoidDescriptor()
            : base("TelbezoOnuAuthRequestInfoLoid", ("TELBEZO ONU Authentication Request Info LOID"), "", Categories.Telbezo)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field order follows the pack order, with LOID bytes before password bytes.
            IFieldDescriptor[] fields = new IFieldDescriptor[2];
            fields[0] = new TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor();
            fields[1] = new TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor();
            return fields;
        }
    }
    class TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuAuthRequestInfoLoid>
    {
        public TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor()
            : base("Loid", ("LOID"), ("LOID"))
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Must match the 24-entry list the structure creates, because the Loid setter rejects
            // a list with different bounds.
            return new ListFieldInfo<byte>(24, 24);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuAuthRequestInfoLoid parent) 
        { 
            return parent.Loid;
        }
        public override void SetValue(TelbezoOnuAuthRequestInfoLoid parent, BoundedList<byte> value) 
        {
            // Goes through the Loid setter, so passing the same instance does nothing and null
            // throws ArgumentNullException.
            parent.Loid = value;
        }
    }
    class TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuAuthRequestInfoLoid>
    {
        public TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor()
            : base("Password", ("Password"), ("Password"))
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Likewise 12 and 12 for the password, matching the structure's constructor and its
            // 12-byte share of the packed length.
            return new ListFieldInfo<byte>(12, 12);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuAuthRequestInfoLoid parent) 
        { 
            return parent.Password;
        }
        public override void SetValue(TelbezoOnuAuthRequestInfoLoid parent, BoundedList<byte> value) 
        {
            parent.Password = value;
        }
    }
}
