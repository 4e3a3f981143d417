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

  /// <summary>
  /// Local editable copy of the OLT flow-control settings, moved to and from the OLT with messages
  /// 14 and 15.
  /// </summary>
  public class FlowControlParametersUtil : PackableNotifyBase, ICloneable, IEquatable<FlowControlParametersUtil> {
    private OltCommunication olt;

    public FlowControlParametersUtil(OltCommunication olt) {
      // A null connection is accepted here; it must be set before Get or Set.
      ReInitializeOltConnection(olt);

      queueSize = 0000;
      highWm = 0000;
      lowLm = 0000;
    }

    public FlowControlParametersUtil()
      : this(null) { }



    private UInt16 queueSize;

    private UInt16 highWm;

    private UInt16 lowLm;

    public UInt16 QueueSize {
      get { return this.queueSize; }
      set {
        // Equal values are ignored so PropertyChanged only fires on real changes.
        if (value == this.QueueSize) {
          return;
        }
        this.queueSize = value;
        OnPropertyChanged(new PropertyChangedEventArgs("QueueSize"));
      }
    }

    public UInt16 HighWm {
      get { return this.highWm; }
      set {
        if (value == this.HighWm) {
          return;
        }
        this.highWm = value;
        OnPropertyChanged(new PropertyChangedEventArgs("HighWm"));
      }
    }

    public UInt16 LowLm {
      get { return this.lowLm; }
      set {
        if (value == this.LowLm) {
          return;
        }
        this.lowLm = value;
        OnPropertyChanged(new PropertyChangedEventArgs("LowLm"));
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
    public GetFlowControlParametersRequest.SendResult TryGet() {
      GetFlowControlParametersRequest req = new GetFlowControlParametersRequest();
      GetFlowControlParametersRequest.SendResult res = req.TrySend(olt);
      // A failed read leaves all three local values untouched.
      if (res.IsSuccess) {
        QueueSize = res.Response.QueueSize;
        HighWm = res.Response.HighWm;
        LowLm = res.Response.LowLm;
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
    public SetFlowControlParametersRequest.SendResult TrySet() {
      // The three values are sent exactly as held locally; nothing on this side checks how HighWm
      // and LowLm relate to QueueSize.
      SetFlowControlParametersRequest req = new SetFlowControlParametersRequest();
      req.QueueSize = QueueSize;
      req.HighWm = HighWm;
      req.LowLm = LowLm;
      SetFlowControlParametersRequest.SendResult res = req.TrySend(olt);
      return res;
    }

    public FlowControlParametersUtil Clone() {
      // The clone shares this instance's OLT connection.
      FlowControlParametersUtil ret = new FlowControlParametersUtil(olt);
      ret.QueueSize = QueueSize;
      ret.HighWm = HighWm;
      ret.LowLm = LowLm;
      return ret;
    }

    Object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// Compares only the three settings, never the connection.
    /// </summary>
    public bool Equals(FlowControlParametersUtil other) {
      if (other == null) return false;
      return QueueSize.Equals(other.QueueSize) &&
             HighWm.Equals(other.HighWm) &&
             LowLm.Equals(other.LowLm);
    }

    /// <summary>
    /// Three little-endian 16-bit words, 6 bytes in all; the order must match Unpack.
    /// </summary>
    override public void Pack(System.IO.BinaryWriter writer) {
      writer.Write(QueueSize);
      writer.Write(HighWm);
      writer.Write(LowLm);
    }

    /// <summary>
    /// A truncated payload fails on the first missing field, which is reported by name.
    /// </summary>
    override public void Unpack(System.IO.BinaryReader reader) {
      try { QueueSize = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("QueueSize"); }
      try { HighWm = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("HighWm"); }
      try { LowLm = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("LowLm"); }
    }
  }

  #pragma warning restore 1591
}
