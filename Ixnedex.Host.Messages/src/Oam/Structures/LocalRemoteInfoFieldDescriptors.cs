using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Length is worked out from the field sizes, so the editor shows it read-only and it has no
    /// setter.
    /// </summary>
    internal class LocalRemoteInfo_LengthFieldDescriptor : FieldDescriptor<byte, LocalRemoteInfo>
    {
        public LocalRemoteInfo_LengthFieldDescriptor()
            : base("Length",
                    "Length",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>


        /// <summary>
        /// Gets a value indicating whether the field can be set by the user
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override byte GetValue(LocalRemoteInfo parent)
        {
            return parent.Length;
        }
        #endregion
    }
    /// <summary>
    /// Exposes OamVersion, written as one byte.
    /// </summary>
    internal class LocalRemoteInfo_OamVersionFieldDescriptor : FieldDescriptor<byte, LocalRemoteInfo>
    {
        public LocalRemoteInfo_OamVersionFieldDescriptor()
            : base("OamVersion",
                    "OAM Version",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override byte GetValue(LocalRemoteInfo parent)
        {
            return parent.OamVersion;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, byte value)
        {
            parent.OamVersion = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes Revision, written as two bytes.
    /// </summary>
    internal class LocalRemoteInfo_RevisionFieldDescriptor : FieldDescriptor<ushort, LocalRemoteInfo>
    {
        public LocalRemoteInfo_RevisionFieldDescriptor()
            : base("Revision",
                    "Revision",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override ushort GetValue(LocalRemoteInfo parent)
        {
            return parent.Revision;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, ushort value)
        {
            parent.Revision = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes State, packed as one byte.
    /// </summary>
    internal class LocalRemoteInfo_StateFieldDescriptor : FieldDescriptor<LocalRemoteInfoState, LocalRemoteInfo>
    {
        public LocalRemoteInfo_StateFieldDescriptor()
            : base("State",
                    "State",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override LocalRemoteInfoState GetValue(LocalRemoteInfo parent)
        {
            return parent.State;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, LocalRemoteInfoState value)
        {
            parent.State = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes OamConfig, packed as one byte.
    /// </summary>
    internal class LocalRemoteInfo_OamConfigFieldDescriptor : FieldDescriptor<LocalRemoteInfoConfig, LocalRemoteInfo>
    {
        public LocalRemoteInfo_OamConfigFieldDescriptor()
            : base("OamConfig",
                    "OAM Configuration",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override LocalRemoteInfoConfig GetValue(LocalRemoteInfo parent)
        {
            return parent.OamConfig;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, LocalRemoteInfoConfig value)
        {
            parent.OamConfig = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes MaxPduSize, written as two bytes.
    /// </summary>
    internal class LocalRemoteInfo_MaxPduSizeFieldDescriptor : FieldDescriptor<ushort, LocalRemoteInfo>
    {
        public LocalRemoteInfo_MaxPduSizeFieldDescriptor()
            : base("MaxPduSize",
                    "Max PDU Size",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override ushort GetValue(LocalRemoteInfo parent)
        {
            return parent.MaxPduSize;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, ushort value)
        {
            parent.MaxPduSize = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes Oui, packed as three bytes.
    /// </summary>
    internal class LocalRemoteInfo_OuiFieldDescriptor : FieldDescriptor<WellKnownOui, LocalRemoteInfo>
    {
        public LocalRemoteInfo_OuiFieldDescriptor()
            : base("Oui",
                    "OUI",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override WellKnownOui GetValue(LocalRemoteInfo parent)
        {
            return parent.Oui;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, WellKnownOui value)
        {
            parent.Oui = value;
        }
        #endregion
    }
    /// <summary>
    /// Exposes the vendor-specific bytes as a list fixed at four entries.
    /// </summary>
    internal class LocalRemoteInfo_VendorSpecificFieldDescriptor : FieldDescriptor<BoundedList<byte>, LocalRemoteInfo>
    {
        public LocalRemoteInfo_VendorSpecificFieldDescriptor()
            : base("VendorSpecific",
                    "Vendor Specific Information",
                    "")
        { }

        #region Overrides of FieldDescriptor<LocalRemoteInfo>

        /// <summary>Gets the list info.</summary>
        /// <returns>the list information</returns>
        public override IListFieldInfo GetListInfo()
        {
            // The bounds of 4 and 4 must match the list LocalRemoteInfo creates, or the property
            // setter rejects edited lists.
            return new ListFieldInfo<byte>(4, 4);
        }
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        public override BoundedList<byte> GetValue(LocalRemoteInfo parent)
        {
            return parent.VendorSpecific;
        }
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The parent class.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(LocalRemoteInfo parent, BoundedList<byte> value)
        {
            parent.VendorSpecific = value;
        }
        #endregion
    }
}
