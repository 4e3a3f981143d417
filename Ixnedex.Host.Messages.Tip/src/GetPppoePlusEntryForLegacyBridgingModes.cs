/*
 * Defines the get-PPPoE+-entry response (message ID 258), which carries an OLT link address and a
 * list of tag bytes, and the descriptor that registers it with the message framework. On the wire
 * the response is the link, then one count byte, then that many tag bytes; Pack writes them in
 * that order and Unpack reads them back in the same order. Clone, Equals and ToSetRequest copy or
 * compare the same two fields. The descriptor names the request and response types and supplies
 * converters between the get and set forms. Its nested field descriptors read and write each field
 * by testing which of the get/set request or response types the parent object is.
 */
using System;
using System.IO;

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  #region Messages

  /// <summary>
  /// Response (ODM -> CLI).
  /// </summary>
  [CLSCompliant(false)]
  public sealed class GetPppoePlusEntryForLegacyBridgingModesResponse : PackableBase, IMessageResponse, IEquatable<GetPppoePlusEntryForLegacyBridgingModesResponse>
  {
    /// <summary>
    /// ID field of the message; the constructor and the setter keep it from ever being null.
    /// </summary>
    private MacAddress _oltLink;
    /// <summary>
    /// Tag bytes; the setter only accepts a replacement list whose entry bounds match the list
    /// currently held.
    /// </summary>
    private BoundedList<byte> _tagValue;

    /// <summary>
    /// Creates a new GetPppoePlusEntryForLegacyBridgingModes instance with all fields set to default values.
    /// </summary>
    public GetPppoePlusEntryForLegacyBridgingModesResponse()
    {
      // Both fields start non-null, so Pack, Unpack, Equals and Clone can use them without null
      // checks.
      _oltLink = new MacAddress();
      _tagValue = new BoundedList<byte>();
    }

    #region Fields

    /// <summary>
    /// Target OLT link
    /// </summary>
    public MacAddress OltLink
    {
      get { return _oltLink; }
      set
      {
        if (value == null)
        {
          // Rejecting null here means every member that dereferences OltLink can rely on it being
          // set.
          throw new ArgumentNullException();
        }

        _oltLink = value;
      }
    }
    /// <summary>
    /// Number of elements in Tag Value
    /// </summary>
    public byte TagValueCount
    {
      // The count is derived from the list rather than stored, so it can never disagree with
      // TagValue; it travels as a single byte.
      get { return (byte)TagValue.Count; }
    }
    /// <summary>
    /// Relay-Session-ID TAG value
    /// </summary>
    public BoundedList<byte> TagValue
    {
      get { return _tagValue; }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }

        // Swapping in a list with different MinimumEntries or MaximumEntries is refused even when
        // its contents would fit, so the bounds fixed at construction stay in force.
        if(value.MinimumEntries != _tagValue.MinimumEntries || value.MaximumEntries != _tagValue.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }

        _tagValue = value;
      }
    }
    #endregion

    #region Abstract Method Implementations
    /// <summary>
    /// Gets the number of bytes that would be written by the Pack method.
    /// </summary>
    public int GetByteLength()
    {
      int byteLength = 0;
      // Six bytes are counted for the OLT link.
      byteLength += 6;
      // One byte for the count that Pack writes before the items.
      byteLength += 1;
      // Example: a response holding 4 tag bytes measures 6 + 1 + 4 = 11 bytes.
      byteLength += TagValue.Count; // 1 bytes every item
      return byteLength;
    }
    /// <summary>
    /// Writes the contents of the object to the Writer in binary form.
    /// </summary>
    /// <param name="writer">The BinaryWriter to write to</param>
    public override void Pack(BinaryWriter writer)
    {
      // The write order (link, count, items) must stay in step with Unpack, which reads the fields
      // back positionally.
      OltLink.Pack(writer);
      // TagValueCount is a byte, so BinaryWriter.Write(byte) emits exactly one byte here.
      writer.Write(TagValueCount);
      for (int i = 0; i < TagValue.Count; ++i)
      {
        writer.Write(TagValue[i]);
      }
    }
    /// <summary>
    /// Initializes the object with binary data from the Reader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from</param>
    public override void Unpack(BinaryReader reader)
    {
      // Fields are read in the same order Pack writes them.
      OltLink.Unpack(reader);
      byte _tagValueRead = reader.ReadByte();
      // Clearing first means an instance that is unpacked again is refilled rather than appended
      // to.
      TagValue.Clear();
      // The loop stops once the list holds as many bytes as the count said; a count of 0 reads
      // nothing, and a stream that ends early makes ReadByte throw EndOfStreamException.
      while(TagValue.Count < _tagValueRead)
      {
        byte _tagValue_inst;
        _tagValue_inst = reader.ReadByte();
        TagValue.Add(_tagValue_inst);
      }
    }
    #endregion
    /// <summary>
    /// Creates and returns a deep copy of the message.
    /// </summary>
    /// <returns>
    /// A cloned GetPppoePlusEntryForLegacyBridgingModesResponse object.
    /// </returns>
    public GetPppoePlusEntryForLegacyBridgingModesResponse Clone()
    {

      GetPppoePlusEntryForLegacyBridgingModesResponse clone = new GetPppoePlusEntryForLegacyBridgingModesResponse();
      // Values are copied through each field's Clone and assigned via the setters, so the null and
      // bounds checks also run on the clone.
      clone.OltLink = OltLink.Clone();
      clone.TagValue = TagValue.Clone();
      return clone;
    }

    /// <summary>
    /// The explicit ICloneable member returns the same object as the typed Clone.
    /// </summary>
    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Creates a request message for this response message, given any additional information required.
    /// </summary>
    /// <returns>A request message for this response.</returns>
    public SetPppoePlusEntryForLegacyBridgingModesRequest ToSetRequest()
    {
      // Builds the matching set request (ID 259) from clones of both fields, so a value that was
      // read can be written back.
      SetPppoePlusEntryForLegacyBridgingModesRequest request = new SetPppoePlusEntryForLegacyBridgingModesRequest();
      request.OltLink = OltLink.Clone();
      request.TagValue = TagValue.Clone();
      return request;
    }

    #region IEquatable<GetPppoePlusEntryForLegacyBridgingModesResponse> Members

    public bool Equals(GetPppoePlusEntryForLegacyBridgingModesResponse other)
    {
      // The cast to object forces a reference null test, bypassing any == overload.
      if ((object)other == null)
      {
        return false;
      }

      // The tag list is compared entry by entry through EntriesEqual, not by reference.
      return OltLink.Equals(other.OltLink)
        && TagValue.EntriesEqual(other.TagValue);
    }
    #endregion

    #region IMessagePart Members
    /// <summary>
    /// The ID of the message this object is a part of
    /// </summary>
    ushort IMessagePart.MessageID
    {
      // Must equal the descriptor's MessageID; the set request and set response use 259.
      get { return 258; }
    }

    #endregion
  }

  #endregion

  #region Message Descriptor

  /// <summary>
  /// Describes message 258 to the framework: its request and response types, its display names and
  /// category, its converters to the set messages, and which fields are IDs, request fields and
  /// response fields.
  /// </summary>
  internal sealed class GetPppoePlusEntryForLegacyBridgingModesDescriptor : MessageDescriptor
  {
    #region IMessageDescriptor Members

    public override Type RequestType
    {
      get { return typeof(GetPppoePlusEntryForLegacyBridgingModesRequest); }
    }

    public override System.Type ResponseType
    {
      get { return typeof(GetPppoePlusEntryForLegacyBridgingModesResponse); }
    }

    public override ushort MessageID
    {
      // Same ID as the response's IMessagePart.MessageID.
      get { return 258; }
    }

    public override string ShortName
    {
      get { return "GetPppoePlusEntryForLegacyBridgingModes"; }
    }

    public override string LongName
    {
      get { return "Get PPPoE+ Entry (for Legacy Bridging Modes)"; }
    }

    public override string Description
    {
      get { return "Manage OLT PPPoE+ entries"; }
    }

    public override Ixnedex.Host.MessageFramework.ICategory Category
    {
      get { return Categories.Pppoe; }
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Converts a get request into a set response, targeting message 259 through the request's
        // ToSetResponse.
        return new IMessageConverter[] 
        {
          new MessageConverter<GetPppoePlusEntryForLegacyBridgingModesRequest, SetPppoePlusEntryForLegacyBridgingModesResponse>(
            "To Set PPPoE+ Entry (for Legacy Bridging Modes) Response", 
            259, new MessagePartConverter<GetPppoePlusEntryForLegacyBridgingModesRequest, SetPppoePlusEntryForLegacyBridgingModesResponse>(ToSetResponse)),
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get 
      { 
        // Converts a get response into a set request (message 259) through ToSetRequest, pairing a
        // read with the write that restores it.
        return new IMessageConverter[] 
        {
          new MessageConverter<GetPppoePlusEntryForLegacyBridgingModesResponse, SetPppoePlusEntryForLegacyBridgingModesRequest>(
            "To Set PPPoE+ Entry (for Legacy Bridging Modes) Request", 
            259, new MessagePartConverter<GetPppoePlusEntryForLegacyBridgingModesResponse, SetPppoePlusEntryForLegacyBridgingModesRequest>(ToSetRequest)),
        }; 
      }
    }

    /// <summary>
    /// Static wrapper that adapts the instance method to the MessagePartConverter delegate.
    /// </summary>
    private static SetPppoePlusEntryForLegacyBridgingModesResponse ToSetResponse(GetPppoePlusEntryForLegacyBridgingModesRequest source)
    {
      return source.ToSetResponse();
    }

    /// <summary>
    /// Static wrapper around the response's ToSetRequest for the converter delegate.
    /// </summary>
    private static SetPppoePlusEntryForLegacyBridgingModesRequest ToSetRequest(GetPppoePlusEntryForLegacyBridgingModesResponse source)
    {
      return source.ToSetRequest();
    }

    #endregion
    #region IRequestDescriptor Members

    /// <summary>
    /// Lists link, count and tag bytes in the same order Pack writes them.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new OltLinkIDFieldDescriptor(),
        new TagValueCountResponseFieldDescriptor(),
        new TagValueResponseFieldDescriptor(),
      };
    }

    /// <summary>
    /// Only the link identifies an entry; the set request's SendResult likewise throws
    /// IDFieldMismatchException when the link in the response differs from the request.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new OltLinkIDFieldDescriptor(),
      };
    }

    /// <summary>
    /// A get request carries only the link that identifies which entry to read.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new OltLinkIDFieldDescriptor(),
      };
    }

    #endregion

    #region IResponseDescriptor Members

    /// <summary>
    /// The response returns the link along with the count and the tag bytes.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new OltLinkIDFieldDescriptor(),
        new TagValueCountResponseFieldDescriptor(),
        new TagValueResponseFieldDescriptor(),
      };
    }

    #endregion

    #region Fields

    #region TargetIDFieldDescriptor

    /// <summary>
    /// One link accessor shared by all four get/set request and response types, so a single
    /// descriptor serves every message in the pair.
    /// </summary>
    private class OltLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
    {
      public override string ShortName
      {
        get { return "OltLink"; }
      }

      public override string LongName
      {
        get { return "OLT Link"; }
      }

      public override string Description
      {
        get { return "Target OLT link"; }
      }

      public override MacAddress GetValue(object parent)
      {
        // Each branch casts to the first type that the parent's runtime type can be assigned to.
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((GetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink;
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((SetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink;
        }
        else
        {
          // Any other parent type is rejected rather than ignored.
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      /// <summary>
      /// Assignment goes through each type's OltLink setter, so a null value raises
      /// ArgumentNullException there.
      /// </summary>
      public override void SetValue(object parent, MacAddress value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink = value;
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink = value;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).OltLink = value;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          ((SetPppoePlusEntryForLegacyBridgingModesResponse)parent).OltLink = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }
    }

    #endregion

    #region TagValueCountFieldDescriptor

    /// <summary>
    /// Read-only count field, exposed only for the two types that carry a tag list.
    /// </summary>
    private class TagValueCountResponseFieldDescriptor : FieldDescriptor<byte>
    {
      public override string ShortName
      {
        get { return "TagValueCount"; }
      }

      public override string LongName
      {
        get { return "Tag Value Count"; }
      }

      public override string Description
      {
        get { return "Number of elements in Tag Value"; }
      }

      public override bool CanSetValue
      {
        // The count follows the length of TagValue, so changing the list is the only way to change
        // it.
        get { return false; }
      }

      public override byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValueCount;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValueCount;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }
    }
    #endregion
    #region TagValueResponseFieldDescriptor

    /// <summary>
    /// Accessor for the tag list on the get response and on the set request, the only two types
    /// that carry it.
    /// </summary>
    private class TagValueResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
    {
      public override string ShortName
      {
        get { return "TagValue"; }
      }

      public override string LongName
      {
        get { return "Tag Value"; }
      }

      public override string Description
      {
        get { return "Relay-Session-ID TAG value"; }
      }

      public override IListFieldInfo GetListInfo()
      {
        // Returns list metadata built with a fresh instance of this descriptor; the other
        // arguments are passed as null.
        return new ListFieldInfo<byte>(null, null, new TagValueResponseFieldDescriptor(), null);
      }

      public override BoundedList<byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValue;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValue;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      /// <summary>
      /// Assignment goes through the TagValue setter, so a list whose bounds differ from the
      /// current one is refused.
      /// </summary>
      public override void SetValue(object parent, BoundedList<byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if (parent != null && typeof(GetPppoePlusEntryForLegacyBridgingModesResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetPppoePlusEntryForLegacyBridgingModesResponse)parent).TagValue = value;
        }
        else if (parent != null && typeof(SetPppoePlusEntryForLegacyBridgingModesRequest).IsAssignableFrom(parent.GetType()))
        {
          ((SetPppoePlusEntryForLegacyBridgingModesRequest)parent).TagValue = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }
    }
    #endregion

    #endregion
  }
  #endregion
}
