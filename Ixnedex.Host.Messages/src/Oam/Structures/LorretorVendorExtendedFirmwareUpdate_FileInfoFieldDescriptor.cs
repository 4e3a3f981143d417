/*
 * Exposes the FileInfo value of a LorretorVendorExtendedFirmwareUpdate as a named field, reading
 * and writing it through the FileInfo property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Oam.Structures
{
  internal class LorretorVendorExtendedFirmwareUpdate_FileInfoFieldDescriptor : FieldDescriptor<LorretorFileBase, LorretorVendorExtendedFirmwareUpdate>
  {
    #region Constructors
    public LorretorVendorExtendedFirmwareUpdate_FileInfoFieldDescriptor()
      : base("FileInfo",
             "File Info",
             "")
    {
    }
    #endregion
    #region Methods
    public override LorretorFileBase GetValue(LorretorVendorExtendedFirmwareUpdate parent)
    {
      return parent.FileInfo;
    }
    /// <summary>
    /// The value is typed as LorretorFileBase, so any subclass, such as LorretorFileAck, can be
    /// assigned.
    /// </summary>
    public override void SetValue(LorretorVendorExtendedFirmwareUpdate parent, LorretorFileBase value)
    {
      parent.FileInfo = value;
    }
    #endregion //Methods
  } //LorretorVendorExtendedFirmwareUpdate_FileInfoFieldDescriptor
} //Ixnedex.Host.Messages.Oam.Structures
