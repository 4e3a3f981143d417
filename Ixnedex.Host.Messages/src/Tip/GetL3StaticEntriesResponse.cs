/*
 * Holds the reply to message 176 (a target MAC, a reserved word and a list of L3 entries) and
 * converts it to and from bytes. Pack writes Target, Reserved, the entry count and then each
 * entry. Unpack reads them back in the same order, using the count to know how many entries
 * follow. GetByteLength gives the size of that layout.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
  public class GetL3StaticEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetL3StaticEntriesResponse> {

    private
    MacAddress
    target;

    private
    ushort
    reserved;

    private
    BoundedList<OltL3EntryData>
    entries;


    public GetL3StaticEntriesResponse()
      : base() {
      target = new MacAddress();
      reserved = 0;
      entries = new BoundedList<OltL3EntryData>();
    }

    public MacAddress Target {
      get {
        return target;
      }
      // Null is rejected with ArgumentNullException; an equal value returns without raising
      // PropertyChanged.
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
    /// Not stored: it is taken from Entries and narrowed to ushort to match its 2-byte field.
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
        // A new list must keep the current minimum and maximum bounds, or ArgumentException is
        // thrown.
        if( (value.MinimumEntries != entries.MinimumEntries) 
          || (value.MaximumEntries != entries.MaximumEntries)) {
          throw 
            new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        entries = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
      }
    }


    /// <summary>
    /// Returns 176, the same ID as GetL3StaticEntriesRequest.
    /// </summary>
    ushort IMessagePart.MessageID {
      get {
        return 176;
      }
    }


    public bool Equals(GetL3StaticEntriesResponse other) {
      if(other == null) {
        return false;
      }
      if(! (Target.Equals(other.Target))) {
        return false;
      }
      if(! (Reserved.Equals(other.Reserved))) {
        return false;
      }
      // EntriesEqual compares the two lists element by element.
      if(! (Entries.EntriesEqual(other.Entries))) {
        return false;
      }
      return true;
    }

    public override void Pack(BinaryWriter writer) {

      Target.Pack(writer);  // value type is MacAddress, packs as 6 bytes
      writer.Write(Reserved);
      writer.Write( EntriesCount );
      for(int i = 0; i < Entries.Count; ++i) {
        Entries[i].Pack(writer);
      }


    }

    public override void Unpack(BinaryReader reader) {

      try {
        // The existing MacAddress is filled in place rather than replaced through the setter.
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
        // Cleared first, so a reused response holds only the entries from this read.
        Entries.Clear();
        while(Entries.Count < _EntriesCount) {
          OltL3EntryData val = new OltL3EntryData();
          val.Unpack(reader);
          Entries.Add(val);
        }
      }
      catch(MessageUnpackException e) {
        // Keeps the inner failure path, prefixed by Entries.
        throw new MessageUnpackException("Entries", e.FailurePath);
      }

    } // END public override void Unpack( BinaryReader reader ) {

    public virtual int GetByteLength() {
      int rslt = 0;
      rslt += 6; //Target: MacAddress 
      rslt += 2; //Reserved: ushort
      rslt += 2; //EntriesCount
      // Each entry counts as 20 bytes; for example, 3 entries give 6 + 2 + 2 + 60 = 70 bytes.
      rslt += 20 * Entries.Count; //Entries: OltL3EntryData
      return rslt;
    }

    public new GetL3StaticEntriesResponse Clone() {
      // The copy gets its own Target and Entries objects, made through their Clone methods.
      GetL3StaticEntriesResponse rtnVal = new GetL3StaticEntriesResponse();
      rtnVal.Target = Target.Clone();
      rtnVal.Reserved = Reserved;
      rtnVal.Entries = Entries.Clone();
      return rtnVal;
    }

    object ICloneable.Clone() {
      return Clone();
    }

  } // END public class GetL3StaticEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetL3StaticEntriesResponse> { 

}
