/*
 * Keeps one ONU's IGMP snooping parameters in memory as change-notifying properties and moves them
 * between the device and byte streams. TryGet sends a get request carrying only the current Onu
 * and, on success, copies every response field into the properties. TrySet builds a set request
 * from all properties and reads back only Onu. The OLT connection comes from the constructor or
 * ReInitializeOltConnection and is used by both. Pack and Unpack handle the fields in wire order:
 * MAC, two count bytes, port count, port entries, then an optional 2-byte FwdMode and 1-byte
 * SnoopMode.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  /// <summary>
  /// Helper class for dealing with this message as native types in memory
  /// </summary>
  public class IgmpSnoopingParametersUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<IgmpSnoopingParametersUtil>
  {
    #region Member Variables
    /// <summary>
    /// Null when the parameterless constructor is used. ReInitializeOltConnection must supply a
    /// connection before Get, TryGet, Set or TrySet send anything.
    /// </summary>
    private OltCommunication olt;
    private MacAddress onu;
    private System.Byte robustnessCount;
    private System.Byte lastMemberQueryCount;
    private BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
    private OnuIgmpFwdWays fwdMode;
    /// <summary>
    /// Both presence flags start true, so a new object packs FwdMode and SnoopMode unless a caller
    /// clears them.
    /// </summary>
    private bool hasFwdMode = true;
    private OnuIgmpSnoopingOpt snoopMode;
    private bool hasSnoopMode = true;
    #endregion


    #region Constructors
    public IgmpSnoopingParametersUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      this.onu = new MacAddress();
      this.robustnessCount = 0;
      this.lastMemberQueryCount = 0;
      // The bounds given here become fixed: the PortCfg setter rejects any replacement list whose
      // MinimumEntries or MaximumEntries differ.
      this.portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1/*unlimited*/, 8);
      this.fwdMode = OnuIgmpFwdWays.None;
      this.snoopMode = OnuIgmpSnoopingOpt.None;
    }
    public IgmpSnoopingParametersUtil()
      : this(null)
    {
    }
    #endregion


    #region Properties
    public MacAddress Onu
    {
      get { return onu; }
      set
      {
        // A value equal to the current one returns early, so no PropertyChanged event is raised
        // for it.
        if (value == this.Onu) return;
        if (value == null) throw new System.ArgumentNullException();
        onu = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
      }
    }
    public System.Byte RobustnessCount
    {
      get { return robustnessCount; }
      set
      {
        if (value == this.RobustnessCount) return;
        robustnessCount = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RobustnessCount"));
      }
    }
    public System.Byte LastMemberQueryCount
    {
      get { return lastMemberQueryCount; }
      set
      {
        if (value == this.LastMemberQueryCount) return;
        lastMemberQueryCount = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastMemberQueryCount"));
      }
    }
    /// <summary>
    /// The count is cast to a byte because it is packed as one byte before the entries; for
    /// example, three entries pack as 3.
    /// </summary>
    public System.Byte PortCfgCount { get { return (System.Byte)(PortCfg.Count); } }
    public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg
    {
      get { return portCfg; }
      set
      {
        if (value == this.PortCfg) return;
        if (value == null) throw new System.ArgumentNullException();
        // This check also applies in TryGet. The response's list is assigned here directly, so it
        // must have been created with the same bounds, or TryGet throws ArgumentException.
        if (value.MinimumEntries != this.portCfg.MinimumEntries
          || value.MaximumEntries != this.portCfg.MaximumEntries) throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
        // The list is stored by reference, not copied. After TryGet or TrySet, this object and the
        // message share the same list.
        portCfg = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortCfg"));
      }
    }
    public OnuIgmpFwdWays FwdMode
    {
      get { return fwdMode; }
      set
      {
        if (value == this.FwdMode) return;
        fwdMode = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FwdMode"));
      }
    }
    /// <summary>
    /// Unlike the value properties, the presence flags do no equality check and raise no
    /// PropertyChanged.
    /// </summary>
    public bool HasFwdMode { get { return hasFwdMode; } set { hasFwdMode = value; } }
    public OnuIgmpSnoopingOpt SnoopMode
    {
      get { return snoopMode; }
      set
      {
        if (value == this.SnoopMode) return;
        snoopMode = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SnoopMode"));
      }
    }
    public bool HasSnoopMode { get { return hasSnoopMode; } set { hasSnoopMode = value; } }
    #endregion


    #region Functions

    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Send GetIgmpSnoopingParametersRequest and update the values with the response. Throws an exception if an error occurs.
    /// </summary>
    public void Get()
    {
      // TryGet has already applied any successful response before errors are turned into
      // exceptions here.
      TryGet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Send GetIgmpSnoopingParametersRequest, update the values with the response. Result contains the request and response objects.
    /// </summary>
    public GetIgmpSnoopingParametersRequest.SendResult TryGet()
    {
      GetIgmpSnoopingParametersRequest request = new GetIgmpSnoopingParametersRequest();
      // Only Onu is sent. All the other properties are filled from the response.
      request.Onu = Onu;
      GetIgmpSnoopingParametersRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // Onu is overwritten with the value the response reports. Each setter raises
        // PropertyChanged only for values that differ.
        Onu = result.Response.Onu;
        RobustnessCount = result.Response.RobustnessCount;
        LastMemberQueryCount = result.Response.LastMemberQueryCount;
        PortCfg = result.Response.PortCfg;
        FwdMode = result.Response.FwdMode;
        HasFwdMode = result.Response.HasFwdMode;
        SnoopMode = result.Response.SnoopMode;
        HasSnoopMode = result.Response.HasSnoopMode;
      }
      return result;
    }

    /// <summary>
    /// Send SetIgmpSnoopingParametersRequest. Throws an exception if an error occurs.
    /// </summary>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Send SetIgmpSnoopingParametersRequest. Result contains the request and response objects.
    /// </summary>
    public SetIgmpSnoopingParametersRequest.SendResult TrySet()
    {
      SetIgmpSnoopingParametersRequest request = new SetIgmpSnoopingParametersRequest();
      request.Onu = Onu;
      request.RobustnessCount = RobustnessCount;
      request.LastMemberQueryCount = LastMemberQueryCount;
      // The request receives the same PortCfg list object, not a copy.
      request.PortCfg = PortCfg;
      request.FwdMode = FwdMode;
      request.HasFwdMode = HasFwdMode;
      request.SnoopMode = SnoopMode;
      request.HasSnoopMode = HasSnoopMode;
      SetIgmpSnoopingParametersRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // Only Onu is read back from a successful set. Every other property keeps the values that
        // were sent.
        Onu = result.Response.Onu;
      }
      return result;
    }

    /// <summary>
    /// Return a copy of this object
    /// </summary>
    public IgmpSnoopingParametersUtil Clone()
    {
      // The copy shares the OLT connection. Onu and PortCfg are cloned so that edits to the copy
      // do not reach this object.
      IgmpSnoopingParametersUtil _result = new IgmpSnoopingParametersUtil(olt);
      _result.Onu = Onu.Clone();
      _result.RobustnessCount = RobustnessCount;
      _result.LastMemberQueryCount = LastMemberQueryCount;
      _result.PortCfg = PortCfg.Clone();
      _result.FwdMode = FwdMode;
      _result.HasFwdMode = HasFwdMode;
      _result.SnoopMode = SnoopMode;
      _result.HasSnoopMode = HasSnoopMode;
      return _result;
    }
    object System.ICloneable.Clone()
    {
      return this.Clone();
    }
    /// <summary>
    /// Compares this object to another
    /// </summary>
    public bool Equals(IgmpSnoopingParametersUtil other)
    {
      if (other == null) return false;
      // PortCfg is compared entry by entry with EntriesEqual. The presence flags are compared too,
      // so equal FwdMode values with different HasFwdMode make the objects unequal.
      return Onu.Equals(other.Onu)
        && this.RobustnessCount.Equals(other.RobustnessCount)
        && this.LastMemberQueryCount.Equals(other.LastMemberQueryCount)
        && this.PortCfg.EntriesEqual(other.PortCfg)
        && this.FwdMode.Equals(other.FwdMode)
        && this.HasFwdMode == other.HasFwdMode
        && this.SnoopMode.Equals(other.SnoopMode)
        && this.HasSnoopMode == other.HasSnoopMode;
    }
    #endregion


    #region Functions: Can be overridden
    public override void Pack(System.IO.BinaryWriter writer)
    {
      // Write all fields in this message packer:
      Onu.Pack(writer);
      writer.Write(RobustnessCount);
      writer.Write(LastMemberQueryCount);
      writer.Write(PortCfgCount);
      for (int _portCfgIndex=0; _portCfgIndex < PortCfg.Count; ++_portCfgIndex)
        PortCfg[_portCfgIndex].Pack(writer);
      // FwdMode is written as 16 bits and SnoopMode as 8. Each is written only when its presence
      // flag is set, which keeps the layout Unpack reads.
      if (HasFwdMode) writer.Write((System.UInt16)FwdMode);
      if (HasSnoopMode) writer.Write((System.Byte)SnoopMode);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      // Read all fields in this message packer:
      try { Onu.Unpack(reader); } catch(System.Exception) { throw new MessageUnpackException("Onu"); }
      try { RobustnessCount = reader.ReadByte(); } catch(System.Exception) { throw new MessageUnpackException("RobustnessCount"); }
      try { LastMemberQueryCount = reader.ReadByte(); } catch(System.Exception) { throw new MessageUnpackException("LastMemberQueryCount"); }
      // The count is read into a local because PortCfgCount is derived from the list and cannot be
      // assigned.
      System.Byte _portCfgCount = 0;
      try { _portCfgCount = reader.ReadByte(); } catch(System.Exception) { throw new MessageUnpackException("PortCfgCount"); }
      // Only a MessageUnpackException thrown by an entry is rewrapped with the PortCfg path. Other
      // exception types pass out of this block unchanged.
      try
      {
        // Clearing first makes Unpack replace the entries instead of appending. For example, a
        // count of 2 reads exactly two entries.
        PortCfg.Clear();
        while (PortCfg.Count < _portCfgCount)
        {
          OnuIgmpSnoopingPortCfg _temp = new OnuIgmpSnoopingPortCfg();
          _temp.Unpack(reader);
          PortCfg.Add(_temp);
        }
      }
      catch(MessageUnpackException e) { throw new MessageUnpackException("PortCfg", e.FailurePath); }
      try
      {
        // Presence is inferred from the bytes left in the stream. With 3 bytes left, FwdMode takes
        // 2 and SnoopMode takes 1. With 1 left, FwdMode is absent and that byte is SnoopMode. With
        // 0 left, both are absent. The stream must report Length and Position.
        hasFwdMode = reader.BaseStream.Length - reader.BaseStream.Position >= 2;
        if (HasFwdMode) FwdMode = (OnuIgmpFwdWays)reader.ReadUInt16();
      }
      catch (System.Exception) { throw new MessageUnpackException("FwdMode"); }
      try
      {
        hasSnoopMode = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
        // The field is assigned directly instead of through the HasSnoopMode property. The result
        // matches, since that property only stores the value.
        if (HasSnoopMode) SnoopMode = (OnuIgmpSnoopingOpt)reader.ReadByte();
      }
      catch (System.Exception) { throw new MessageUnpackException("SnoopMode"); }
    }
    #endregion
  }
}
