using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Field descriptor for Diag Crc
  /// </summary>
  internal class GetOltLoadInformation_Response_DiagCrcFieldDescriptor : FieldDescriptor<uint, GetOltLoadInformationResponse>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetOltLoadInformation_Response_DiagCrcFieldDescriptor"/> class.
    /// </summary>
    public GetOltLoadInformation_Response_DiagCrcFieldDescriptor()
      : base("DiagCrc", "Diag Crc", "CRC of the diagnostic load")
    {
    }

    /// <summary>
    /// Display mode
    /// </summary>
    public override FieldDisplayMode DisplayMode
    {
      // The CRC is shown in hex so it can be compared directly with checksums printed by other
      // tools.
      get { return FieldDisplayMode.Hexadecimal; }
    }

    /// <summary>
    /// Gets a value from a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <returns>Value</returns>
    public override uint GetValue(GetOltLoadInformationResponse parent)
    {
      // Reads and writes go straight to the response's property, so edits made through this
      // descriptor change the message itself.
      return parent.DiagCrc;
    }

    /// <summary>
    /// Sets a value for a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <param name="value">Value</param>
    public override void SetValue(GetOltLoadInformationResponse parent, uint value)
    {
      parent.DiagCrc = value;
    }
  }
}
