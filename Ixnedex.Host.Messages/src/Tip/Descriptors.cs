/*
 * Describes the L3 static entries exchange (message 176) to the message framework and wraps it in
 * a helper that keeps its own state. GetL3StaticEntriesDescriptor lists field descriptor objects
 * that read and write the request and response properties. Target is the ID field on both sides,
 * and EntriesCount is tied to Entries as its length. GetL3StaticEntriesUtil holds an OLT
 * connection plus its own copy of the response fields. TryGet sends a request built from its
 * Target and, on success, copies the reply into those fields, raising change notifications. Its
 * Pack and Unpack use the same byte layout as GetL3StaticEntriesResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip {
  /// <summary>
  /// Message descriptor for L3GetStaticEntriesRequest/Response
  /// </summary>
  class GetL3StaticEntriesDescriptor : MessageDescriptor {

    /// <summary>
    /// Registers the request and response types under message ID 176 in the Layer3 category, with a
    /// short name, a display name and a description.
    /// </summary>
    public GetL3StaticEntriesDescriptor()
      : base(typeof(GetL3StaticEntriesRequest), typeof(GetL3StaticEntriesResponse), 176, "GetL3StaticEntries", "L3 Get Static Entries", "Get OLT L3 static entries", Categories.Layer3) {
    }

    /// <summary>
    /// Both converter lists are empty arrays, so no request or response conversions are offered.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters {
      get {
        return new IMessageConverter[] { };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters {
      get {
        return new IMessageConverter[] { };
      }
    }

    /// <summary>
    /// Each call builds fresh descriptor instances, listed in the order of the response byte
    /// layout: Target, Reserved, EntriesCount, Entries.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      return new IFieldDescriptor[] { 
        new GetL3StaticEntries_IDField_TargetFieldDescriptor(), 
        new GetL3StaticEntries_Response_ReservedFieldDescriptor(), 
        new GetL3StaticEntries_Response_EntriesCountFieldDescriptor(), 
        new GetL3StaticEntries_Response_EntriesFieldDescriptor(), 
      };
    }
    /// <summary>
    /// Target is the only ID field; the request's SendResult throws IDFieldMismatchException when a
    /// successful reply carries a different Target from the one sent.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      return new IFieldDescriptor[] { 
        new GetL3StaticEntries_IDField_TargetFieldDescriptor(),
      };
    }

    /// <summary>
    /// The request carries only Target, which packs as 6 bytes.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[] { 
        new GetL3StaticEntries_IDField_TargetFieldDescriptor(), 
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      return new IFieldDescriptor[] { 
        new GetL3StaticEntries_IDField_TargetFieldDescriptor(), 
        new GetL3StaticEntries_Response_ReservedFieldDescriptor(), 
        new GetL3StaticEntries_Response_EntriesCountFieldDescriptor(), 
        new GetL3StaticEntries_Response_EntriesFieldDescriptor(), 
      };
    }

  }

  #region GetL3StaticEntriesRequest/Response Descriptor types

  /// <summary>
  /// One descriptor serves both message types because request and response each have a MacAddress
  /// Target; the overloads pick the side by the parent's type.
  /// </summary>
  class GetL3StaticEntries_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, GetL3StaticEntriesRequest, GetL3StaticEntriesResponse> {

    public GetL3StaticEntries_IDField_TargetFieldDescriptor()
      : base("Target", "Target", "Target OLT logical link") {
    }

    public override MacAddress GetValue(GetL3StaticEntriesRequest parent) {
      return parent.Target;
    }

    public override void SetValue(GetL3StaticEntriesRequest parent, MacAddress value) {
      parent.Target = value;
    }

    public override MacAddress GetValue(GetL3StaticEntriesResponse parent) {
      return parent.Target;
    }

    public override void SetValue(GetL3StaticEntriesResponse parent, MacAddress value) {
      parent.Target = value;
    }
  }

  /// <summary>
  /// Reserved exists only on the response, so only a response-side getter and setter are provided.
  /// </summary>
  class GetL3StaticEntries_Response_ReservedFieldDescriptor : FieldDescriptor<ushort, GetL3StaticEntriesResponse> {

    public GetL3StaticEntries_Response_ReservedFieldDescriptor()
      : base("Reserved", "Reserved", "Reserved -- do not use") {
    }

    public override ushort GetValue(GetL3StaticEntriesResponse parent) {
      return parent.Reserved;
    }

    public override void SetValue(GetL3StaticEntriesResponse parent, ushort value) {
      parent.Reserved = value;
    }
  }

  /// <summary>
  /// The response computes EntriesCount from Entries.Count, so CanSetValue is false and no setter
  /// is overridden; the count changes only through the Entries list.
  /// </summary>
  class GetL3StaticEntries_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetL3StaticEntriesResponse> {

    public GetL3StaticEntries_Response_EntriesCountFieldDescriptor()
      : base("EntriesCount", "Entries Count", "Number of elements in Entries") {
    }

    public override bool CanSetValue {
      get {
        return false;
      }
    }

    public override ushort GetValue(GetL3StaticEntriesResponse parent) {
      return parent.EntriesCount;
    }
  }

  class GetL3StaticEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>, GetL3StaticEntriesResponse> {

    public GetL3StaticEntries_Response_EntriesFieldDescriptor()
      : base("Entries", "Entries", "Dynamic entries") {
    }

    /// <summary>
    /// Null bounds select the default minimum and maximum, and the EntriesCount descriptor is named
    /// as the field that reports this list's length, which links the two fields.
    /// </summary>
    public override IListFieldInfo GetListInfo() {
      return new ListFieldInfo<OltL3EntryData>(
        null, // Use default minimum
        null, // Use default maximum
        new GetL3StaticEntries_Response_EntriesCountFieldDescriptor(),
        null
        );
    }


    public override BoundedList<OltL3EntryData> GetValue(GetL3StaticEntriesResponse parent) {
      return parent.Entries;
    }

    public override void SetValue(GetL3StaticEntriesResponse parent, BoundedList<OltL3EntryData> value) {
      parent.Entries = value;
    }
  }

  #endregion

}

namespace Ixnedex.Host.Messages.Tip.Persistent {
  /// <summary>
  /// Keeps a local copy of the L3 static entries response and refreshes it from the OLT on demand;
  /// its property setters raise PropertyChanged only when the value differs.
  /// </summary>
  public class GetL3StaticEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetL3StaticEntriesUtil> {

    /// <summary>
    /// May be null after the parameterless constructor; TrySend calls Send on it, so a connection
    /// must be set through ReInitializeOltConnection before Get or TryGet.
    /// </summary>
    private
    OltCommunicationLib.OltCommunication
    olt;

    private
    Utilities.MacAddress
    target;

    private
    ushort
    reserved;

    /// <summary>
    /// Starts as a default BoundedList; its minimum and maximum bounds stay fixed, because the
    /// Entries setter rejects lists with other bounds.
    /// </summary>
    private
    Ixnedex.Host.MessageFramework.BoundedList<OltL3EntryData>
    entries;


    public GetL3StaticEntriesUtil(OltCommunicationLib.OltCommunication olt)
      : base() {
      ReInitializeOltConnection(olt);
      target = new MacAddress();
      reserved = 0;
      entries = new BoundedList<OltL3EntryData>();
    }

    public GetL3StaticEntriesUtil()
      : this((OltCommunicationLib.OltCommunication)null) {
    }

    public MacAddress Target {
      get {
        return target;
      }
      // An equal value returns early without notifying; null is rejected with
      // ArgumentNullException.
      set {
        if(value == Target) {
          return;
        }
        if(value == null) {
          throw new ArgumentNullException();
        }
        target = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
      }
    }

    public ushort Reserved {
      get {
        return reserved;
      }
      set {
        if(value == Reserved) {
          return;
        }
        reserved = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
      }
    }

    /// <summary>
    /// Computed from the list rather than stored, then narrowed to ushort to fit the 2-byte count
    /// that Pack writes.
    /// </summary>
    public ushort EntriesCount {
      get {
        return (ushort)(Entries.Count);
      }
    }

    public BoundedList<OltL3EntryData> Entries {
      get {
        return entries;
      }
      set {
        if(value == Entries) {
          return;
        }
        if(value == null) {
          throw new ArgumentNullException();
        }
        // A replacement list must keep the current bounds; two default-constructed lists match,
        // which lets TryGet assign the response's list.
        if( (value.MinimumEntries != entries.MinimumEntries)
          || (value.MaximumEntries != entries.MaximumEntries)) {
          throw
            new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        entries = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
      }
    }


    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
      this.olt = olt;
    }

    /** <summary>Get the current values from the persistant memory on the OLT. Throws SendMessageFailureException on error</summary> */
    public void Get() {
      // ThrowErrorExceptions turns an unsuccessful result into a SendMessageFailureException; on
      // success TryGet has already updated the fields.
      TryGet().ThrowErrorExceptions();
    }
    /** <summary>Get the current values from the persistant memory on the OLT. Returns a SendResult</summary> */
    public GetL3StaticEntriesRequest.SendResult TryGet() {
      // The request uses the current Target, so the caller must set Target before fetching.
      GetL3StaticEntriesRequest request = new GetL3StaticEntriesRequest();
      request.Target = Target;
      // On failure the fields keep their old values, and the result is returned for the caller to
      // inspect.
      GetL3StaticEntriesRequest.SendResult result = request.TrySend(olt);
      if(result.IsSuccess) {
        Target = result.Response.Target;
        Reserved = result.Response.Reserved;
        // Assigns the response's own list object, not a copy, so later changes to Entries also
        // show in the response held by the result.
        Entries = result.Response.Entries;
      }
      return result;
    }

    public GetL3StaticEntriesUtil Clone() {
      // The clone shares the same OLT connection but gets its own Target and Entries objects.
      GetL3StaticEntriesUtil rtnVal = new GetL3StaticEntriesUtil(olt);
      rtnVal.Target = Target.Clone();
      rtnVal.Reserved = Reserved;
      rtnVal.Entries = Entries.Clone();
      return rtnVal;
    }

    object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// Compares only the data fields: Target, Reserved and the entries element by element; the OLT
    /// connection is ignored.
    /// </summary>
    public bool Equals(GetL3StaticEntriesUtil other) {
      if(other == null) {
        return false;
      }
      if(!(Target.Equals(other.Target))) {
        return false;
      }
      if(!(Reserved.Equals(other.Reserved))) {
        return false;
      }
      if(!(Entries.EntriesEqual(other.Entries))) {
        return false;
      }
      return true;
    }

    public override void Pack(BinaryWriter writer) {

      // The layout is a 6-byte Target, a 2-byte Reserved, a 2-byte count, then each entry in list
      // order; BinaryWriter writes the ushorts little-endian.
      Target.Pack(writer);  // value type is MacAddress, packs as 6 bytes
      writer.Write(Reserved);
      writer.Write(EntriesCount);
      for(int i = 0; i < Entries.Count; ++i) {
        Entries[i].Pack(writer);
      }

    }

    public override void Unpack(BinaryReader reader) {

      // Each read is wrapped so that a failure is rethrown as a MessageUnpackException naming the
      // field that could not be read.
      try {
        // The existing MacAddress is filled in place rather than replaced through the Target
        // setter.
        Target.Unpack(reader);
      }
      catch(Exception) {
        throw new MessageUnpackException("Target");
      }

      try {
        Reserved = reader.ReadUInt16();
      }
      catch(Exception) {
        throw new MessageUnpackException("Reserved");
      }
      ushort _EntriesCount = 0;
      try {
        _EntriesCount = reader.ReadUInt16();
      }
      catch(Exception) {
        throw new MessageUnpackException("EntriesCount");
      }

      try {
        // Clearing first makes Unpack replace existing content instead of appending; for example,
        // a count of 3 reads exactly three entries.
        Entries.Clear();
        while(Entries.Count < _EntriesCount) {
          OltL3EntryData val = new OltL3EntryData();
          val.Unpack(reader);
          Entries.Add(val);
        }
      }
      catch(MessageUnpackException e) {
        // Only a MessageUnpackException from an entry is caught here; Entries is prefixed to its
        // failure path so the failing element field can be located.
        throw new MessageUnpackException("Entries", e.FailurePath);
      }

    } // END public override void Unpack( BinaryReader reader ) {


  }
}
