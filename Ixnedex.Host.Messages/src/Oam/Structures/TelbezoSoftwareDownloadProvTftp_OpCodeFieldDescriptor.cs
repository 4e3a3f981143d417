namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System.Linq;

    #endregion

    /// <summary>Field descriptor for the "OpCode" field.</summary>
    internal class TelbezoSoftwareDownloadProvTftp_OpCodeFieldDescriptor : FieldDescriptor<TelbezoTftpOpCode, TelbezoSoftwareDownloadProvTftp>
    {
        /// <summary>Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Oam.Structures.TelbezoSoftwareDownloadProvTftp_OpCodeFieldDescriptor" /> class.</summary>
        public TelbezoSoftwareDownloadProvTftp_OpCodeFieldDescriptor() : base("OpCode", "Op Code", "")
        {
        }

        /// <summary>Gets the value of the field from the parent.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <returns>The value of the field.</returns>
        public override TelbezoTftpOpCode GetValue(TelbezoSoftwareDownloadProvTftp parent)
        {
            // Returns the stored op code as is; no range check happens here or in the setter
            // below.
            return parent.OpCode;
        }

        /// <summary>Sets the value of the field on a different instance.</summary>
        /// <param name="parent">The structure that owns the value.</param>
        /// <param name="value">The value to provide.</param>
        public override void SetValue(TelbezoSoftwareDownloadProvTftp parent, TelbezoTftpOpCode value)
        {
            parent.OpCode = value;
        }
    }
}
