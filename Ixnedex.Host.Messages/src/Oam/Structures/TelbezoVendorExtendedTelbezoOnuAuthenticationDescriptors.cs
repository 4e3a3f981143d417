/*
 * Exposes the vendor-extended ONU authentication structure and three byte-valued enumerations to
 * editors through descriptor objects. The structure descriptor lists three fields: an auth code, a
 * payload count that can only be read, and a variable-length byte payload whose list info points
 * back at a count descriptor. Each field descriptor forwards reads and writes to the matching
 * property of the instance it is given. The enum descriptors pair each named member with the byte
 * that represents it: protection type and DBA scheduling scheme use 0 to 2, and the auth code uses
 * 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes the authentication structure to editors; the field order below matches the wire
    /// order used in Pack.
    /// </summary>
    internal class TelbezoVendorExtendedOnuAuthenticationDescriptor : StructureDescriptor<TelbezoVendorExtendedOnuAuthentication>
    {
        public TelbezoVendorExtendedOnuAuthenticationDescriptor() : base("TelbezoVendorExtendedOnuAuthentication", "TELBEZO Vendor Extended ONU Authentication", "", Categories.Misc, null)
        {
        }
        /// <summary>
        /// Creates new descriptor instances on each call, so the count descriptor here and the one
        /// built in the payload's list info are distinct objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] TelbezoVendorExtendedOnuAuthenticationFields = new IFieldDescriptor[3];
            TelbezoVendorExtendedOnuAuthenticationFields[0] = new TelbezoVendorExtendedOnuAuthentication_CodeFieldDescriptor();
            // The count is listed as its own field so editors can show it, though it is derived
            // from the payload.
            TelbezoVendorExtendedOnuAuthenticationFields[1] = new TelbezoVendorExtendedOnuAuthentication_AuthenticationDataCountFieldDescriptor();
            TelbezoVendorExtendedOnuAuthenticationFields[2] = new TelbezoVendorExtendedOnuAuthentication_AuthenticationDataFieldDescriptor();
            return TelbezoVendorExtendedOnuAuthenticationFields;
        }
    }
    /// <summary>
    /// SetValue forwards any TelbezoOnuAuthCode to the property with no check in this descriptor,
    /// so a value without a named entry below is accepted here.
    /// </summary>
    internal class TelbezoVendorExtendedOnuAuthentication_CodeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthCode, TelbezoVendorExtendedOnuAuthentication>
    {
        public TelbezoVendorExtendedOnuAuthentication_CodeFieldDescriptor() : base("Code", "Code", "")
        {
        }
        public override TelbezoOnuAuthCode GetValue(TelbezoVendorExtendedOnuAuthentication parent)
        {
            return parent.Code;
        }
        public override void SetValue(TelbezoVendorExtendedOnuAuthentication parent, TelbezoOnuAuthCode value)
        {
            parent.Code = value;
        }
    }
    /// <summary>
    /// Overrides only GetValue and CanSetValue; the count is read from the structure on every call
    /// rather than cached in the descriptor.
    /// </summary>
    internal class TelbezoVendorExtendedOnuAuthentication_AuthenticationDataCountFieldDescriptor : FieldDescriptor<UInt16, TelbezoVendorExtendedOnuAuthentication>
    {
        public TelbezoVendorExtendedOnuAuthentication_AuthenticationDataCountFieldDescriptor() : base("AuthenticationDataCount", "Authentication Data Count", "Number of elements in Authentication Data")
        {
        }
        public override UInt16 GetValue(TelbezoVendorExtendedOnuAuthentication parent)
        {
            return parent.AuthenticationDataCount;
        }
        /// <summary>
        /// Read-only because the count always follows the payload length and has no backing field
        /// to set.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
    }
    internal class TelbezoVendorExtendedOnuAuthentication_AuthenticationDataFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVendorExtendedOnuAuthentication>
    {
        public TelbezoVendorExtendedOnuAuthentication_AuthenticationDataFieldDescriptor() : base("AuthenticationData", "Authentication Data", "")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Links the payload list to the count field so editors show its length; no fixed
            // bounds are given since the payload is variable-length.
            return new ListFieldInfo<byte>(null, null, new TelbezoVendorExtendedOnuAuthentication_AuthenticationDataCountFieldDescriptor(), null);
        }
        /// <summary>
        /// Returns the structure's own list, so edits to its entries change the structure in place
        /// instead of going through SetValue.
        /// </summary>
        public override BoundedList<byte> GetValue(TelbezoVendorExtendedOnuAuthentication parent)
        {
            return parent.AuthenticationData;
        }
        /// <summary>
        /// Replaces the whole list; any rules on the new list are applied by the structure's
        /// AuthenticationData setter, not by this descriptor.
        /// </summary>
        public override void SetValue(TelbezoVendorExtendedOnuAuthentication parent, BoundedList<byte> value)
        {
            parent.AuthenticationData = value;
        }
    }
    /// <summary>
    /// Entry values 0 to 2 are the byte values these protection types take.
    /// </summary>
    internal class TelbezoOnuProtectionTypeDescriptor : EnumDescriptor<TelbezoOnuProtectionType, byte>
    {
        public TelbezoOnuProtectionTypeDescriptor() : base("TelbezoOnuProtectionType", "TELBEZO ONU Protection Type", "TELBEZO ONU Protection Type", Categories.Misc, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The array has exactly three slots, so adding a protection type means raising this
            // size along with adding the new entry.
            EnumEntryDescriptor<byte>[] TelbezoOnuProtectionTypeEnums = new EnumEntryDescriptor<byte>[3];
            TelbezoOnuProtectionTypeEnums[0] = new EnumEntryDescriptor<byte>("NotSupported", "Not Supported", "Not Support", 0);
            TelbezoOnuProtectionTypeEnums[1] = new EnumEntryDescriptor<byte>("TypeC", "Type C", "Type C", 1);
            TelbezoOnuProtectionTypeEnums[2] = new EnumEntryDescriptor<byte>("TypeD", "Type D", "Type D", 2);
            return TelbezoOnuProtectionTypeEnums;
        }
    }
    /// <summary>
    /// Maps three DBA schemes to bytes 0, 1 and 2; the third string gives the short forms, such as
    /// WRR and SP+WRR.
    /// </summary>
    internal class TelbezoOnuDbaSchedulingSchemeDescriptor : EnumDescriptor<TelbezoOnuDbaSchedulingScheme, byte>
    {
        public TelbezoOnuDbaSchedulingSchemeDescriptor() : base("TelbezoOnuDbaSchedulingScheme", "TELBEZO ONU DBA Scheduling Scheme", "TELBEZO 2.1 ONU DBA Scheduling Scheme", Categories.Misc, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] TelbezoOnuDbaSchedulingSchemeEnums = new EnumEntryDescriptor<byte>[3];
            TelbezoOnuDbaSchedulingSchemeEnums[0] = new EnumEntryDescriptor<byte>("SchedulingPriority", "Scheduling Priority", "Scheduling priority", 0);
            TelbezoOnuDbaSchedulingSchemeEnums[1] = new EnumEntryDescriptor<byte>("Wrr", "Wrr", "WRR", 1);
            TelbezoOnuDbaSchedulingSchemeEnums[2] = new EnumEntryDescriptor<byte>("SpWrr", "SpWrr", "SP+WRR", 2);
            return TelbezoOnuDbaSchedulingSchemeEnums;
        }
    }
    /// <summary>
    /// Codes start at 1, so the 0 used by the default constructor has no entry here and shows as
    /// unnamed.
    /// </summary>
    internal class TelbezoOnuAuthCodeDescriptor : EnumDescriptor<TelbezoOnuAuthCode, byte>
    {
        public TelbezoOnuAuthCodeDescriptor() : base("TelbezoOnuAuthCode", "TELBEZO ONU Auth Code", "", Categories.Misc, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] TelbezoOnuAuthCodeEnums = new EnumEntryDescriptor<byte>[4];
            // Entry values 1 to 4 are the byte values written by Pack for each code.
            TelbezoOnuAuthCodeEnums[0] = new EnumEntryDescriptor<byte>("AuthRequest", "Auth Request", "", 1);
            TelbezoOnuAuthCodeEnums[1] = new EnumEntryDescriptor<byte>("AuthResponse", "Auth Response", "", 2);
            TelbezoOnuAuthCodeEnums[2] = new EnumEntryDescriptor<byte>("AuthSuccess", "Auth Success", "", 3);
            TelbezoOnuAuthCodeEnums[3] = new EnumEntryDescriptor<byte>("AuthFailure", "Auth Failure", "", 4);
            // Only bytes 1 to 4 have a named entry in this list.
            return TelbezoOnuAuthCodeEnums;
        }
    }
}
