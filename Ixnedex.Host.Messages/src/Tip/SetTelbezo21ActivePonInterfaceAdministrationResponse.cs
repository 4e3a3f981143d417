/*
 * Defines the response to message 601, which sets the TELBEZO 2.1 active PON interface
 * administration, and the descriptor that registers 601 with the framework. The response adds no
 * fields. Equality, packing, unpacking and byte length all defer to
 * GetTelbezo21ActivePonInterfaceAdministrationRequestBase, so its wire form is exactly that
 * base's. The descriptor offers converters to message 600: a set request becomes a get response,
 * and a set response becomes a get request carrying the same TargetOnu. The field lists mark
 * TargetOnu as the identifying field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  [Serializable]
  public class SetTelbezo21ActivePonInterfaceAdministrationResponse : GetTelbezo21ActivePonInterfaceAdministrationRequestBase, IMessageResponse, IEquatable<SetTelbezo21ActivePonInterfaceAdministrationResponse>
  {
    #region Constructors
    /// <summary>
    /// Создает новый экземпляр класса <see cref="SetTelbezo21ActivePonInterfaceAdministrationResponse"/>.
    /// </summary>
    public SetTelbezo21ActivePonInterfaceAdministrationResponse() : base()
    {
    }
    #endregion


    #region IMessagePart Members

    /// <summary>
    /// Explicit interface member returning 601, the same ID passed to the descriptor. The get
    /// messages in the converters use 600.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 601; }
    }

    #endregion


    #region IEquatable<SetTelbezo21ActivePonInterfaceAdministrationResponse> Members

    /// <summary>
    /// A null argument gives false. Otherwise the base comparison alone decides equality.
    /// </summary>
    public bool Equals(SetTelbezo21ActivePonInterfaceAdministrationResponse other)
    {
      if (other == null)
        return false;
      return base.Equals(other);
    }

    #endregion


    #region PackableBase Members

    /// <summary>
    /// Writes nothing beyond the base. Unpack and GetByteLength mirror this, so all three need to
    /// stay in step if this class ever gains fields.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpacks(Deserializing) the object from the .
    /// </summary>
    /// <param name="reader"> The <see cref="BinaryReader"/> providing the input data.</param>
    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Gets the minimum length of a packed instance of this class.
    /// </summary>
    /// <returns>The minimum length.</returns>
    public override int GetByteLength()
    {
      int result = base.GetByteLength();
      return result;
    }
    #endregion


    #region ICloneable<SetTelbezo21ActivePonInterfaceAdministrationResponse> Members

    /// <summary>
    /// Hides the base Clone with a typed one. The copy starts from the default constructor, and
    /// only TargetOnu is then set, from TargetOnu.Clone().
    /// </summary>
    public new SetTelbezo21ActivePonInterfaceAdministrationResponse Clone()
    {
      SetTelbezo21ActivePonInterfaceAdministrationResponse messageCopy = new SetTelbezo21ActivePonInterfaceAdministrationResponse();
      messageCopy.TargetOnu = TargetOnu.Clone();
      return messageCopy;
    }

    /// <summary>
    /// Routes the untyped ICloneable call to the typed Clone above.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion

    /// <summary>
    /// Builds a new get request whose TargetOnu comes from TargetOnu.Clone(). The descriptor's
    /// response converter reaches this method through its static ToGetRequest.
    /// </summary>
    public GetTelbezo21ActivePonInterfaceAdministrationRequest ToGetRequest()
    {
      GetTelbezo21ActivePonInterfaceAdministrationRequest result = new GetTelbezo21ActivePonInterfaceAdministrationRequest();
      result.TargetOnu = this.TargetOnu.Clone();
      return result;
    }


  }


  internal class SetTelbezo21ActivePonInterfaceAdministrationDescriptor : MessageDescriptor
  {

    /// <summary>
    /// The base constructor receives the set request and response types, ID 601, an internal name,
    /// a display name, a description and the Telbezo category.
    /// </summary>
    public SetTelbezo21ActivePonInterfaceAdministrationDescriptor()
      : base(typeof(SetTelbezo21ActivePonInterfaceAdministrationRequest), typeof(SetTelbezo21ActivePonInterfaceAdministrationResponse), 601, "SetTelbezo21ActivePonInterfaceAdministration", "Set TELBEZO 2.1 Active PON Interface Administration", "Set TELBEZO 2.1 Active PON Interface Administration", Categories.Telbezo)
    {
    }

    #region Response Converters
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A single converter that turns a set request into a get response under ID 600, done by
        // the static ToGetResponse below.
        return new IMessageConverter[]{
        new MessageConverter<SetTelbezo21ActivePonInterfaceAdministrationRequest, GetTelbezo21ActivePonInterfaceAdministrationResponse>("Get TELBEZO 2.1 Active PON Interface Administration Response", 600, new MessagePartConverter<SetTelbezo21ActivePonInterfaceAdministrationRequest, GetTelbezo21ActivePonInterfaceAdministrationResponse>(ToGetResponse))
      }

           ;
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // A single converter that turns a set response into a get request under ID 600, done
        // through ToGetRequest.
        return new IMessageConverter[]{
        new MessageConverter<SetTelbezo21ActivePonInterfaceAdministrationResponse, GetTelbezo21ActivePonInterfaceAdministrationRequest>("Get TELBEZO 2.1 Active PON Interface Administration Request", 600, new MessagePartConverter<SetTelbezo21ActivePonInterfaceAdministrationResponse, GetTelbezo21ActivePonInterfaceAdministrationRequest>(ToGetRequest))
      };
      }
    }

    /// <summary>
    /// Static wrappers that serve as MessagePartConverter delegates, each forwarding to the
    /// matching method on the source message.
    /// </summary>
    private static GetTelbezo21ActivePonInterfaceAdministrationResponse ToGetResponse(SetTelbezo21ActivePonInterfaceAdministrationRequest source)
    {
      return source.ToGetResponse();
    }
    private static GetTelbezo21ActivePonInterfaceAdministrationRequest ToGetRequest(SetTelbezo21ActivePonInterfaceAdministrationResponse source)
    {
      return source.ToGetRequest();
    }
    #endregion

    #region Field Descriptors

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]{
          new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
          new GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]{
          new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor()
      };
    }

    /// <summary>
    /// Request fields list TargetOnu and PonNumber, while GetResponseFields lists only TargetOnu.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]{
          new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor(),
          new GetTelbezo21ActivePonInterfaceAdministration_Response_PonNumberFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]{
          new GetTelbezo21ActivePonInterfaceAdministration_IDField_TargetOnuFieldDescriptor()
      };
    }
    #endregion

  }
}
