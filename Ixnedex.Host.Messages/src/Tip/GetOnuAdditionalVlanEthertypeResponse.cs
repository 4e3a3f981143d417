/*
 * Defines the response for message 163, which carries an Onu plus three settings (AltEthType,
 * UseUp, UseDown) held in its base class, and adds cloning and a conversion into the matching set
 * request. A descriptor registers the request and response types under ID 163 with their names and
 * category. It links each side to its message-164 counterpart through converters and exposes field
 * descriptors that read and write the properties by name. A persistent helper in the nested
 * namespace keeps a local copy of the same four values: TryGet fills it from a get response, and
 * TrySet pushes it out in a set request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;
namespace Ixnedex.Host.Messages.Tip {
  /// <summary>
  /// All message fields live in the base class; this type only adds the message ID, typed equality,
  /// cloning and the conversion to a set request.
  /// </summary>
  public class GetOnuAdditionalVlanEthertypeResponse : GetOnuAdditionalVlanEthertypeResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetOnuAdditionalVlanEthertypeResponse> {
    
    /// <summary>
    /// Default constructor.  Sets all properties to default values: "as needed" in
    /// the case of non-value stucts or lists or ValueType.Default for value structs or primitives.
    /// For persistence classes, see the Init() and Clear() functions. For lists, use
    /// Clear() to get them to their empty state.
    /// </summary>
    public GetOnuAdditionalVlanEthertypeResponse() {
    }
    /// <summary>
    /// Explicit interface member, so the ID is visible only through an IMessagePart reference; the
    /// value matches the ID passed to the descriptor below.
    /// </summary>
    ushort IMessagePart.MessageID {
      get { return 163; }
    }

    /// <summary>
    /// Performs (potentially expensive) checks for equality of every value in this message.
    /// </summary>
    /// <param name="other">This message will be compared against this parameter</param>
    /// <returns>True if the message's properties are equal, false if not</returns>
    public bool Equals(GetOnuAdditionalVlanEthertypeResponse other) {
      // A null argument returns false before the base comparison runs, so base.Equals is only
      // reached with a real instance.
      if (other == null) return false; 
      return base.Equals(other);
    }

    /// <summary>
    /// Packs this message to a binary representation as in the TIP specification. Throws a
    /// MessagePackException if the fields in this message are incomplete or otherwise contain inappropriate values.
    /// </summary>
    /// <param name="writer">BinaryWriter that will be used to start packing this message.</param>
    public override void Pack(BinaryWriter writer) {
      // No fields are added here, so the wire layout is exactly the base layout with no extra
      // bytes.
      base.Pack(writer);
    }

    /// <summary>
    /// Unpacks the information from the binary representation in the reader into this message.
    /// Throws a MessageUnpackException upon failure.
    /// </summary>
    /// <param name="reader">BinaryReader that will be used to unpack this message.</param>
    public override void Unpack(BinaryReader reader) {
      // Reads back exactly what Pack wrote; any MessageUnpackException from the base propagates
      // unchanged.
      base.Unpack(reader);
    }

    /// <summary>
    /// Performs static analysis to determine the exact length of this message if packed
    /// in the given state. Primarily for internal use.
    /// </summary>
    public override int GetByteLength() {
      // Kept equal to the base length because Pack writes nothing beyond the base fields; adding a
      // field to Pack would require adding its size here.
      int length = base.GetByteLength();
      return length;
    }
    /// <summary>
    /// Copies each field through its setter onto a fresh instance; Onu goes through its own Clone
    /// while the value-typed fields are assigned directly.
    /// </summary>
    public GetOnuAdditionalVlanEthertypeResponse Clone() {
      GetOnuAdditionalVlanEthertypeResponse result = new GetOnuAdditionalVlanEthertypeResponse();
      result.Onu = Onu.Clone();
      result.AltEthType = AltEthType;
      result.UseUp = UseUp;
      result.UseDown = UseDown;
      return result;
    }
    object ICloneable.Clone() { return Clone(); }
    /// <summary>
    /// Builds a set request carrying the same four values, so a value just read can be written back
    /// unchanged; the descriptor's response converter calls this.
    /// </summary>
    public SetOnuAdditionalVlanEthertypeRequest ToSetRequest() {
      SetOnuAdditionalVlanEthertypeRequest result = new SetOnuAdditionalVlanEthertypeRequest();
      result.Onu = Onu.Clone();
      result.AltEthType = AltEthType;
      result.UseUp = UseUp;
      result.UseDown = UseDown;
      return result;
    }
  }    

  /// <summary>
  /// Provides static definition of how to communicate with a GetOnuAdditionalVlanEthertype message via its various
  /// conversions. Used to marshall and unmarshall information from a binary to C# representation.
  /// </summary>
  internal class GetOnuAdditionalVlanEthertypeDescriptor : MessageDescriptor {
    /// <summary>
    /// Registers request and response types, message ID 163, the short and display names, a
    /// description and the category in one base-constructor call.
    /// </summary>
    public GetOnuAdditionalVlanEthertypeDescriptor() : base(
    typeof(GetOnuAdditionalVlanEthertypeRequest),
    typeof(GetOnuAdditionalVlanEthertypeResponse),
    163,
    "GetOnuAdditionalVlanEthertype",
    "Get ONU Additional VLAN Ethertype",
    "Allows host to define VLAN type other than 0x8100 for ONU",
    Categories.NetworkParams) {
    }
    /// <summary>
    /// Maps a get request to a set response with ID 164 through the static ToSetResponse wrapper
    /// below; a new array is returned on each read.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters {
      get {
        return new IMessageConverter[]{
          new MessageConverter<GetOnuAdditionalVlanEthertypeRequest, SetOnuAdditionalVlanEthertypeResponse>(
            "Set ONU Additional VLAN Ethertype Response", 
            164,
            ToSetResponse
          )
        };
      }
    }
    /// <summary>
    /// Maps a get response to a set request with ID 164, the reverse direction of the request
    /// converter above.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters {
      get {
        return new IMessageConverter[]{
          new MessageConverter<GetOnuAdditionalVlanEthertypeResponse, SetOnuAdditionalVlanEthertypeRequest>(
            "Set ONU Additional VLAN Ethertype Request", 
            164,
            ToSetRequest
          )
        };
      }
    }
      
    /// <summary>
    /// Static wrappers give the converters a plain function while the work stays in the message
    /// classes' own instance methods.
    /// </summary>
    private static SetOnuAdditionalVlanEthertypeResponse ToSetResponse(GetOnuAdditionalVlanEthertypeRequest source) {
      return source.ToSetResponse();
    }
    private static SetOnuAdditionalVlanEthertypeRequest ToSetRequest(GetOnuAdditionalVlanEthertypeResponse source) {
      return source.ToSetRequest();
    }
    /// <summary>
    /// Lists the Onu identifier first, then the three response-only fields, in the same order as
    /// the response field list below.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      return new IFieldDescriptor[]{
        new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor(),
      };
    }
    /// <summary>
    /// Onu is the only identifying field, and it is also the only request field, so a get request
    /// carries nothing else.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      return new IFieldDescriptor[]{
        new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[]{
        new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      return new IFieldDescriptor[]{
        new GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
        new GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor(),
      };
    }
  }

  /// <summary>
  /// Onu appears in both request and response, so this descriptor has a getter and setter for each
  /// base type.
  /// </summary>
  internal class GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuAdditionalVlanEthertypeRequestBase, GetOnuAdditionalVlanEthertypeResponseBase> {
    public GetOnuAdditionalVlanEthertype_IDField_OnuFieldDescriptor() : base(
      "Onu", "ONU", "ONU in question"
    ) { }
    public override MacAddress GetValue(GetOnuAdditionalVlanEthertypeRequestBase parent) { return parent.Onu; }
    public override void SetValue(GetOnuAdditionalVlanEthertypeRequestBase parent, MacAddress value) { parent.Onu = value; }
    public override MacAddress GetValue(GetOnuAdditionalVlanEthertypeResponseBase parent) { return parent.Onu; }
    public override void SetValue(GetOnuAdditionalVlanEthertypeResponseBase parent, MacAddress value) { parent.Onu = value; }
  }
  /// <summary>
  /// Descriptors from here on are bound only to the response base, since these values never appear
  /// in a get request.
  /// </summary>
  internal class GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor : FieldDescriptor<UInt16, GetOnuAdditionalVlanEthertypeResponseBase> {
    public GetOnuAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor() : base(
      "AltEthType", "Alt Eth Type", "Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN"
    ) { }
    public override UInt16 GetValue(GetOnuAdditionalVlanEthertypeResponseBase parent) { return parent.AltEthType; }
    public override void SetValue(GetOnuAdditionalVlanEthertypeResponseBase parent, UInt16 value) { parent.AltEthType = value; }
  }
  internal class GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor : FieldDescriptor<Boolean, GetOnuAdditionalVlanEthertypeResponseBase> {
    public GetOnuAdditionalVlanEthertype_Response_UseUpFieldDescriptor() : base(
      "UseUp", "Use Up", "Use this VLAN type to tag upstream"
    ) { }
    public override Boolean GetValue(GetOnuAdditionalVlanEthertypeResponseBase parent) { return parent.UseUp; }
    public override void SetValue(GetOnuAdditionalVlanEthertypeResponseBase parent, Boolean value) { parent.UseUp = value; }
  }
  internal class GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor : FieldDescriptor<Boolean, GetOnuAdditionalVlanEthertypeResponseBase> {
    public GetOnuAdditionalVlanEthertype_Response_UseDownFieldDescriptor() : base(
      "UseDown", "Use Down", "Use this VLAN type to tag downstream"
    ) { }
    public override Boolean GetValue(GetOnuAdditionalVlanEthertypeResponseBase parent) { return parent.UseDown; }
    public override void SetValue(GetOnuAdditionalVlanEthertypeResponseBase parent, Boolean value) { parent.UseDown = value; }
  }

  namespace Persistent {
    /// <summary>
    /// Holds one Onu's settings locally together with a connection, so callers can read, edit and
    /// write them back without building messages by hand.
    /// </summary>
    public class OnuAdditionalVlanEthertypeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuAdditionalVlanEthertypeUtil> {
      /// <summary>
      /// Stored as given and possibly null from the parameterless constructor;
      /// ReInitializeOltConnection replaces it, and Clone passes the same object to the copy.
      /// </summary>
      OltCommunicationLib.OltCommunication olt;
      MacAddress onu;
      UInt16 altEthType;
      Boolean useUp;
      Boolean useDown;
      /// <summary>
      /// Starts with a new MacAddress, a zero AltEthType and both flags false before any Get.
      /// </summary>
      public OnuAdditionalVlanEthertypeUtil(OltCommunicationLib.OltCommunication olt) {
        ReInitializeOltConnection(olt);
        onu = new MacAddress();
        altEthType = 0;
        useUp = false;
        useDown = false;
      }
      public OnuAdditionalVlanEthertypeUtil() : this(null) { }
      public MacAddress Onu {
        get { return onu; }
        set {
          // An equal value returns early with no event; only a differing null reaches the throw.
          if(value == Onu) return;
          if(value == null) throw new ArgumentNullException();
          onu = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
        }
      }
      public UInt16 AltEthType {
        get { return altEthType; }
        set {
          if(value == AltEthType) return;
          altEthType = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AltEthType"));
        }
      }
      public Boolean UseUp {
        get { return useUp; }
        set {
          if(value == UseUp) return;
          useUp = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UseUp"));
        }
      }
      public Boolean UseDown {
        get { return useDown; }
        set {
          if(value == UseDown) return;
          useDown = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UseDown"));
        }
      }
      public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
        this.olt = olt;
      }
      /// <summary>
      /// Throwing form of TryGet: it sends the same request, then raises any error carried by the
      /// result.
      /// </summary>
      public void Get() {
        ((OltCommunicationLib.SendRawMessageResponse)TryGet()).ThrowErrorExceptions();
      }
      /// <summary>
      /// Sends only Onu as the request; on success all four local values are replaced from the
      /// response, each setter firing PropertyChanged only when its value actually changes. On
      /// failure the local state is left as it was.
      /// </summary>
      public GetOnuAdditionalVlanEthertypeRequest.SendResult TryGet() {
        var msg = new GetOnuAdditionalVlanEthertypeRequest();
        msg.Onu = Onu;
        GetOnuAdditionalVlanEthertypeRequest.SendResult result = msg.TrySend(olt);
        if(result.IsSuccess) {
          Onu = result.Response.Onu;
          AltEthType = result.Response.AltEthType;
          UseUp = result.Response.UseUp;
          UseDown = result.Response.UseDown;
        }
        return result;
      }
      /// <summary>
      /// Throwing form of TrySet, mirroring Get.
      /// </summary>
      public void Set() {
        ((OltCommunicationLib.SendRawMessageResponse)TrySet()).ThrowErrorExceptions();
      }
      /// <summary>
      /// Sends all four local values; on success only Onu is taken back from the response, so the
      /// other three keep the values that were sent.
      /// </summary>
      public SetOnuAdditionalVlanEthertypeRequest.SendResult TrySet() {
        var msg = new SetOnuAdditionalVlanEthertypeRequest();
        msg.Onu = Onu;
        msg.AltEthType = AltEthType;
        msg.UseUp = UseUp;
        msg.UseDown = UseDown;
        SetOnuAdditionalVlanEthertypeRequest.SendResult result = msg.TrySend(olt);
        if(result.IsSuccess) {
          Onu = result.Response.Onu;
        }
        return result;
      }
      public OnuAdditionalVlanEthertypeUtil Clone() {
        // The copy shares the connection object and starts from the copied values, not from
        // defaults.
        OnuAdditionalVlanEthertypeUtil result = new OnuAdditionalVlanEthertypeUtil(olt);
        result.Onu = Onu.Clone();
        result.AltEthType = AltEthType;
        result.UseUp = UseUp;
        result.UseDown = UseDown;
        return result;
      }
      object ICloneable.Clone() { return Clone(); }
      /// <summary>
      /// Compares the four values only; the connection is not part of equality.
      /// </summary>
      public bool Equals(OnuAdditionalVlanEthertypeUtil other) {
        if(other == null) return false;
        return Onu.Equals(other.Onu) &&
          AltEthType.Equals(other.AltEthType) &&
          UseUp.Equals(other.UseUp) &&
          UseDown.Equals(other.UseDown);
      }
      /// <summary>
      /// Layout is Onu, then AltEthType as a two-byte unsigned integer, then UseUp and UseDown as
      /// one byte each, so the total is the Onu length plus 4 bytes.
      /// </summary>
      public override void Pack(BinaryWriter writer) {
        Onu.Pack(writer);
        writer.Write(AltEthType);
        writer.Write(UseUp);
        writer.Write(UseDown);
      }
      /// <summary>
      /// Reads in the same order as Pack; any exception in a step becomes a MessageUnpackException
      /// naming that field, and fields already read keep their new values.
      /// </summary>
      public override void Unpack(BinaryReader reader) {
        try { Onu.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("Onu"); }
        try { AltEthType = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("AltEthType"); }
        try { UseUp = reader.ReadBoolean(); } catch(Exception) { throw new MessageUnpackException("UseUp"); }
        try { UseDown = reader.ReadBoolean(); } catch(Exception) { throw new MessageUnpackException("UseDown"); }
      }
    }
  }
}
