namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "Data" field.</summary>
    internal class TelbezoSoftwareDownloadProvTftp_DataFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, TelbezoSoftwareDownloadProvTftp>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoSoftwareDownloadProvTftp_DataFieldDescriptor" /> class.</summary>
        public TelbezoSoftwareDownloadProvTftp_DataFieldDescriptor() : base("Data", "Data", "")
        {
        }

        /// <summary>Gets the list information for the field.</summary>
        /// <returns>The list information for the field.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // No bounds are passed here, unlike the Reserved descriptors, which pass the exact
            // counts their lists are built with.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(TelbezoSoftwareDownloadProvTftp parent)
        {
            return parent.Data;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoSoftwareDownloadProvTftp parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
        {
            parent.Data = value;
        }
    }
}
