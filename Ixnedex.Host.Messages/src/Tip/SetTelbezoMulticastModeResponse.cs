using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The set response reuses the get request's body, so the reply carries only the target ONU.
  /// </summary>
  public class SetTelbezoMulticastModeResponse : GetTelbezoMulticastModeRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoMulticastModeResponse>
  {
    #region Constructor
    public SetTelbezoMulticastModeResponse() { }
    #endregion

    #region IMessagePart implementation
    /// <summary>
    /// Must equal the request's 0x141 so replies are matched to their request.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x141; } }
    #endregion

    #region Equals
    public bool Equals(SetTelbezoMulticastModeResponse other)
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
    public new SetTelbezoMulticastModeResponse Clone()
    {
      var clone = new SetTelbezoMulticastModeResponse();
      
      // Only the target is copied because it is the only field this response carries.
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
    /// Turns the acknowledgement into the get request for the same ONU, so the new mode can be read
    /// back with message 0x140.
    /// </summary>
    public GetTelbezoMulticastModeRequest ToGetRequest()
    {
      var clone = new GetTelbezoMulticastModeRequest();

      clone.TargetOnu = TargetOnu.Clone();
      return clone;
    }
    #endregion
  }

  /// <summary>
  /// Registers message 0x141 with the framework: its types, names, category and the conversions to
  /// the matching get message 0x140.
  /// </summary>
  internal class SetTelbezoMulticastModeDescriptor : MessageDescriptor
    {
    public SetTelbezoMulticastModeDescriptor()
      : base(typeof(SetTelbezoMulticastModeRequest),
        typeof(SetTelbezoMulticastModeResponse),
        0x141,
        "SetTelbezoMulticastMode",
        "TELBEZO Set Multicast Mode",
        "Manage TELBEZO ONU multicast switching parameters",
        Categories.Telbezo)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A new array is built on every access, so callers get fresh converter instances each
        // time.
        return new IMessageConverter[]
        {
					new MessageConverter<SetTelbezoMulticastModeRequest, GetTelbezoMulticastModeResponse>("TELBEZO Get Multicast Mode Response", 0x140, ToGetResponse)
        };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
					new MessageConverter<SetTelbezoMulticastModeResponse, GetTelbezoMulticastModeRequest>("TELBEZO Get Multicast Mode Request", 0x140, ToGetRequest)
        };
      }
    }
    private static GetTelbezoMulticastModeResponse ToGetResponse(SetTelbezoMulticastModeRequest source)
    {
      return source.ToGetResponse();
    }
    private static GetTelbezoMulticastModeRequest ToGetRequest(SetTelbezoMulticastModeResponse source)
    {
      return source.ToGetRequest();
    }
    /// <summary>
    /// Field descriptors are reused from the get message because the set request carries the same
    /// fields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoMulticastMode_Response_ModeFieldDescriptor(),
			};
    }
    /// <summary>
    /// TargetOnu is the only ID field, which matches the check SendResult makes on the response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] { new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor() };
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoMulticastMode_Response_ModeFieldDescriptor(),
			};
    }
    /// <summary>
    /// The reply carries only the ID, matching the get request layout it inherits.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] { new GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor() };
    }

   }
}
