using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The set response reuses the get request's body, so the reply carries only the target ONU.
  /// </summary>
  public class SetTelbezo21OnuMxuGlobalParametersResponse : GetTelbezo21OnuMxuGlobalParametersRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezo21OnuMxuGlobalParametersResponse>
  {
    #region Constructor
    public SetTelbezo21OnuMxuGlobalParametersResponse() { }
    #endregion

    #region IMessagePart implementation
    /// <summary>
    /// Must equal the request's 0x253 so replies pair with their request.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x253; } }
    #endregion

    #region Equals
    public bool Equals(SetTelbezo21OnuMxuGlobalParametersResponse other)
    {
      if (other == null)
        return false;

      return base.Equals(other);
    }
    #endregion

    #region Pack
    /// <summary>
    /// Writes the object to a BinaryWriter.
    /// </summary>
    /// <param name="writer">The BinaryWriter to put the data to.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
    /// <exception cref="EndOfStreamException">
    /// Thrown when the end of the stream writer is currently writing to is reached before
    /// the object has been fully written., OR
    /// when the Response bit is set, but the Result bit is not, and the response message is too
    /// short to complete.
    /// </exception>
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }
    #endregion

    #region Unpack
    /// <summary>
    /// Populates an object by reading from a BinaryReader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
    /// <exception cref="MessageUnpackException">Thrown when a problem occurs while unpacking the object.</exception>
    /// <exception cref="EndOfStreamException">Thrown when the stream denoted by the BinaryReader has ended prior to the completion of the data.</exception>
    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }
    #endregion

    #region GetByteLength
    /// <summary>
    /// Returns the number of bytes required by this object.
    /// </summary>
    /// <returns>The number of bytes this object will occupy when packed.</returns>
    public override int GetByteLength()
    {
      int byteLength = base.GetByteLength();
      return byteLength;
    }
    #endregion

    #region Cloning
    public new SetTelbezo21OnuMxuGlobalParametersResponse Clone()
    {
      var clone = new SetTelbezo21OnuMxuGlobalParametersResponse();
      
      // Only the target is copied because the response carries nothing else.
      clone.TargetOnu = TargetOnu.Clone();
      return clone;
    }

    /// <summary>
    /// Creates a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>Clone of current instance.</returns>
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Justification = "This comment should access ICloneable and its member, so the ambiguous reference is intentional.")]
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This is most appropriate here.")]
    object ICloneable.Clone() { return Clone(); }
    #endregion

    #region Convert
    /// <summary>
    /// Turns the acknowledgement into a get request for the same ONU so the values can be read back
    /// with 0x252.
    /// </summary>
    public GetTelbezo21OnuMxuGlobalParametersRequest ToGetRequest()
    {
      var clone = new GetTelbezo21OnuMxuGlobalParametersRequest();

      clone.TargetOnu = TargetOnu.Clone();
      return clone;
    }
    #endregion
  }

  /// <summary>
  /// Registers message 0x253 with the framework and links it to the get message 0x252 in both
  /// directions.
  /// </summary>
  internal class SetTelbezo21OnuMxuGlobalParametersDescriptor : MessageDescriptor
    {
    public SetTelbezo21OnuMxuGlobalParametersDescriptor()
      : base(typeof(SetTelbezo21OnuMxuGlobalParametersRequest),
        typeof(SetTelbezo21OnuMxuGlobalParametersResponse),
        0x253,
        "SetTelbezo21OnuMxuGlobalParameters",
        "Set TELBEZO 2.1 ONU MxU Global Parameters",
        "Set TELBEZO 2.1 ONU MxU Global Parameters",
        Categories.Telbezo)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]
        {
					new MessageConverter<SetTelbezo21OnuMxuGlobalParametersRequest, GetTelbezo21OnuMxuGlobalParametersResponse>("Get TELBEZO 2.1 ONU MxU Global Parameters Response", 0x252, ToGetResponse)
        };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
					new MessageConverter<SetTelbezo21OnuMxuGlobalParametersResponse, GetTelbezo21OnuMxuGlobalParametersRequest>("Get TELBEZO 2.1 ONU MxU Global Parameters Request", 0x252, ToGetRequest)
        };
      }
    }
    private static GetTelbezo21OnuMxuGlobalParametersResponse ToGetResponse(SetTelbezo21OnuMxuGlobalParametersRequest source)
    {
      return source.ToGetResponse();
    }
    private static GetTelbezo21OnuMxuGlobalParametersRequest ToGetRequest(SetTelbezo21OnuMxuGlobalParametersResponse source)
    {
      return source.ToGetRequest();
    }
    /// <summary>
    /// All seven fields are listed in wire order, starting with the ID field TargetOnu.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor(),
			};
    }
    /// <summary>
    /// TargetOnu is the only ID field, which matches the check SendResult makes on the response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] { new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor() };
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuIPAddressFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuNetworkMaskFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_OnuDefaultGWFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataCVlanFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataSVlanFieldDescriptor(),
				new GetTelbezo21OnuMxuGlobalParameters_Response_DataPriorityFieldDescriptor(),
			};
    }
    /// <summary>
    /// The reply carries only the ID field, matching the get request layout it inherits.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] { new GetTelbezo21OnuMxuGlobalParameters_IDField_TargetOnuFieldDescriptor() };
    }
  }
}
