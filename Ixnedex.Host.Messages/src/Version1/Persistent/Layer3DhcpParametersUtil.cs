/*
 * Mirrors the layer-3 DHCP parameter block on the OLT as nine change-notifying properties. It also
 * stores an OltCommunication, which is used for reads and writes. TryGet sends a Get request and
 * copies the response into the properties only on success. TrySet builds a Set request from the
 * current properties and sends it, while Get and Set add ThrowErrorExceptions. Pack and Unpack
 * write and read the nine values in a fixed order. The connection is not part of that data, so an
 * unpacked instance needs ReInitializeOltConnection before it can talk to an OLT.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunication = OltCommunicationLib.OltCommunication;

namespace Ixnedex.Host.Messages.Version1.Persistent {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;
  using OltExtensionTypeExtensions = OltCommunicationLib.OltExtensionTypeExtensions;
  using PonNode = OltCommunicationLib.PonNode;
  using Product = OltCommunicationLib.Product;

  #pragma warning disable 1591

  public class Layer3DhcpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Layer3DhcpParametersUtil> {
    /// <summary>
    /// This field is null after the parameterless constructor until ReInitializeOltConnection
    /// supplies a connection, and TryGet and TrySet pass it straight to TrySend.
    /// </summary>
    private OltCommunication olt;

    /// <summary>
    /// Fields are set directly rather than through the properties, so construction raises no
    /// PropertyChanged. Creating a new IpAddress keeps RelayAgentSa non-null.
    /// </summary>
    public Layer3DhcpParametersUtil(OltCommunication olt) {
      ReInitializeOltConnection(olt);

      mode = Ixnedex.Host.Messages.Version1.Structures.OltL3Mode.None;
      maxLearnedIps = 0;
      timerInterval = 0;
      respTimerTicks = 0;
      arpRetryTicks = 0;
      relayAgentSa = new Utilities.IpAddress();
      maxLeaseTime = 0000;
      extendedOptions = Ixnedex.Host.Messages.Version1.Structures.OltL3ExtendedOptions.None;
      reserved = 0000;
    }

    /// <summary>
    /// The connection is left null, so the instance can hold and pack values but cannot send until
    /// one is supplied.
    /// </summary>
    public Layer3DhcpParametersUtil()
      : this(null) { }



    private Ixnedex.Host.Messages.Version1.Structures.OltL3Mode mode;

    private UInt16 maxLearnedIps;

    private UInt16 timerInterval;

    private UInt16 respTimerTicks;

    private UInt16 arpRetryTicks;

    private Utilities.IpAddress relayAgentSa;

    private UInt32 maxLeaseTime;

    private Ixnedex.Host.Messages.Version1.Structures.OltL3ExtendedOptions extendedOptions;

    private UInt16 reserved;

    public Ixnedex.Host.Messages.Version1.Structures.OltL3Mode Mode {
      get { return this.mode; }
      set {
        // Setting the value it already holds returns early. The same pattern in every setter means
        // assigning equal values, as TryGet often does, raises no events.
        if (value == this.Mode) {
          return;
        }
        this.mode = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
      }
    }

    public UInt16 MaxLearnedIps {
      get { return this.maxLearnedIps; }
      set {
        if (value == this.MaxLearnedIps) {
          return;
        }
        this.maxLearnedIps = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedIps"));
      }
    }

    public UInt16 TimerInterval {
      get { return this.timerInterval; }
      set {
        if (value == this.TimerInterval) {
          return;
        }
        this.timerInterval = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
      }
    }

    public UInt16 RespTimerTicks {
      get { return this.respTimerTicks; }
      set {
        if (value == this.RespTimerTicks) {
          return;
        }
        this.respTimerTicks = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RespTimerTicks"));
      }
    }

    public UInt16 ArpRetryTicks {
      get { return this.arpRetryTicks; }
      set {
        if (value == this.ArpRetryTicks) {
          return;
        }
        this.arpRetryTicks = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ArpRetryTicks"));
      }
    }

    /// <summary>
    /// This holds the relay agent address. Pack, Unpack, Clone and Equals all dereference it, so it
    /// must never be null.
    /// </summary>
    public Utilities.IpAddress RelayAgentSa {
      get { return this.relayAgentSa; }
      set {
        if (value == this.RelayAgentSa) {
          return;
        }
        // The null check comes after the equality test, and any null that reaches it is refused.
        if (value == null) {
          throw new ArgumentNullException();
        }
        this.relayAgentSa = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentSa"));
      }
    }

    /// <summary>
    /// This is the only 32-bit field, so it takes 4 bytes in Pack instead of 2.
    /// </summary>
    public UInt32 MaxLeaseTime {
      get { return this.maxLeaseTime; }
      set {
        if (value == this.MaxLeaseTime) {
          return;
        }
        this.maxLeaseTime = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MaxLeaseTime"));
      }
    }

    public Ixnedex.Host.Messages.Version1.Structures.OltL3ExtendedOptions ExtendedOptions {
      get { return this.extendedOptions; }
      set {
        if (value == this.ExtendedOptions) {
          return;
        }
        this.extendedOptions = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ExtendedOptions"));
      }
    }

    /// <summary>
    /// This is carried through Get, Set, Pack and Equals like any other field, so its value
    /// round-trips unchanged.
    /// </summary>
    public UInt16 Reserved {
      get { return this.reserved; }
      set {
        if (value == this.Reserved) {
          return;
        }
        this.reserved = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
      }
    }

    /// <summary>
    /// Re-initializes the OLT communication object (ie, for de-serialization)
    /// </summary>
    /// <param name="olt">Your instance of the OLT communication object.</param>
    public void ReInitializeOltConnection(OltCommunication olt) {
      this.olt = olt;
    }

    /// <summary>
    /// Retrieves the corresponding attributes from the olt's corresponding entity and puts them into
    /// the public variables in this class.
    /// </summary>
    public void Get() {
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Retrieves the corresponding attributes from the olt's corresponding entity and puts them into
    /// the public variables in this class.
    /// </summary>
    public GetLayer3DhcpParametersRequest.SendResult TryGet() {
      GetLayer3DhcpParametersRequest req = new GetLayer3DhcpParametersRequest();
      GetLayer3DhcpParametersRequest.SendResult res = req.TrySend(olt);
      // On failure the properties keep their previous values and only the result reports the
      // error. On success each assignment raises PropertyChanged only for values that differ.
      if (res.IsSuccess) {
        Mode = res.Response.Mode;
        MaxLearnedIps = res.Response.MaxLearnedIps;
        TimerInterval = res.Response.TimerInterval;
        RespTimerTicks = res.Response.RespTimerTicks;
        ArpRetryTicks = res.Response.ArpRetryTicks;
        // The setter stores the response's IpAddress reference itself, so this object and the
        // response share one address instance.
        RelayAgentSa = res.Response.RelayAgentSa;
        MaxLeaseTime = res.Response.MaxLeaseTime;
        ExtendedOptions = res.Response.ExtendedOptions;
        Reserved = res.Response.Reserved;
      }
      return res;
    }

    /// <summary>
    /// Takes the attributes from this class and sends a request to the olt's corresponding entity
    /// to set those values.
    /// </summary>
    public void Set() {
      TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Takes the attributes from this class and sends a request to the olt's corresponding entity
    /// to set those values.
    /// </summary>
    public SetLayer3DhcpParametersRequest.SendResult TrySet() {
      // A new request is filled from the current property values on every call, so it reflects
      // whatever state exists at send time.
      SetLayer3DhcpParametersRequest req = new SetLayer3DhcpParametersRequest();
      req.Mode = Mode;
      req.MaxLearnedIps = MaxLearnedIps;
      req.TimerInterval = TimerInterval;
      req.RespTimerTicks = RespTimerTicks;
      req.ArpRetryTicks = ArpRetryTicks;
      req.RelayAgentSa = RelayAgentSa;
      req.MaxLeaseTime = MaxLeaseTime;
      req.ExtendedOptions = ExtendedOptions;
      req.Reserved = Reserved;
      // This uses the overload without a timeout and the stored connection, which is null if none
      // was supplied.
      SetLayer3DhcpParametersRequest.SendResult res = req.TrySend(olt);
      return res;
    }

    public Layer3DhcpParametersUtil Clone() {
      // The clone shares the same OltCommunication. Its values are assigned through setters after
      // construction, so it raises its own PropertyChanged for every value that differs from the
      // defaults.
      Layer3DhcpParametersUtil ret = new Layer3DhcpParametersUtil(olt);
      ret.Mode = Mode;
      ret.MaxLearnedIps = MaxLearnedIps;
      ret.TimerInterval = TimerInterval;
      ret.RespTimerTicks = RespTimerTicks;
      ret.ArpRetryTicks = ArpRetryTicks;
      // The address is cloned so that the copy and the original do not hold the same IpAddress
      // reference.
      ret.RelayAgentSa = RelayAgentSa.Clone();
      ret.MaxLeaseTime = MaxLeaseTime;
      ret.ExtendedOptions = ExtendedOptions;
      ret.Reserved = Reserved;
      return ret;
    }

    Object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// All nine values take part, and the OLT connection does not. Two instances bound to different
    /// OLTs with equal values compare equal.
    /// </summary>
    public bool Equals(Layer3DhcpParametersUtil other) {
      if (other == null) return false;
      return Mode.Equals(other.Mode) &&
             MaxLearnedIps.Equals(other.MaxLearnedIps) &&
             TimerInterval.Equals(other.TimerInterval) &&
             RespTimerTicks.Equals(other.RespTimerTicks) &&
             ArpRetryTicks.Equals(other.ArpRetryTicks) &&
             RelayAgentSa.Equals(other.RelayAgentSa) &&
             MaxLeaseTime.Equals(other.MaxLeaseTime) &&
             ExtendedOptions.Equals(other.ExtendedOptions) &&
             Reserved.Equals(other.Reserved);
    }

    /// <summary>
    /// The write order defines the layout that Unpack must read back. Mode and ExtendedOptions are
    /// written as UInt16, and BinaryWriter stores numbers little-endian. For example, a
    /// MaxLeaseTime of 3600 (0x0E10) is written as bytes 10 0E 00 00.
    /// </summary>
    override public void Pack(System.IO.BinaryWriter writer) {
      writer.Write((UInt16)Mode);
      writer.Write(MaxLearnedIps);
      writer.Write(TimerInterval);
      writer.Write(RespTimerTicks);
      writer.Write(ArpRetryTicks);
      RelayAgentSa.Pack(writer);
      writer.Write(MaxLeaseTime);
      writer.Write((UInt16)ExtendedOptions);
      writer.Write(Reserved);
    }

    /// <summary>
    /// The reads must follow Pack's order exactly. Each one is wrapped so a short or bad stream
    /// reports the failing field. Fields read before the failure keep their new values.
    /// </summary>
    override public void Unpack(System.IO.BinaryReader reader) {
      // The enum cast does not validate, so a number with no defined OltL3Mode member is stored as
      // it is.
      try { Mode = (Ixnedex.Host.Messages.Version1.Structures.OltL3Mode)reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Mode"); }
      try { MaxLearnedIps = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("MaxLearnedIps"); }
      try { TimerInterval = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("TimerInterval"); }
      try { RespTimerTicks = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("RespTimerTicks"); }
      try { ArpRetryTicks = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ArpRetryTicks"); }
      // The address is read into the existing instance without the setter, so no PropertyChanged
      // is raised for RelayAgentSa.
      try { RelayAgentSa.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("RelayAgentSa"); }
      try { MaxLeaseTime = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("MaxLeaseTime"); }
      // As with Mode, undefined flag combinations pass through the cast unchecked.
      try { ExtendedOptions = (Ixnedex.Host.Messages.Version1.Structures.OltL3ExtendedOptions)reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("ExtendedOptions"); }
      try { Reserved = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Reserved"); }
    }
  }

  #pragma warning restore 1591
}
