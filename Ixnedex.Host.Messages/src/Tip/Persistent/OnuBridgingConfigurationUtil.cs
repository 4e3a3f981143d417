/*
 * Keeps a local copy of one ONU's bridging configuration and synchronizes it with the OLT through
 * the Get and Set request messages. TryGet sends the current Onu and, on success, copies all five
 * response values into the properties; TrySet sends all five values and copies back only Onu. Get
 * and Set wrap these and raise on error results. An OltCommunication must be supplied through the
 * constructor or ReInitializeOltConnection before any of them run, and the same five values also
 * pack to and from a binary stream in a fixed order.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  public class OnuBridgingConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuBridgingConfigurationUtil>
  
  {
    #region CODE BEHIND AREA
    /// <summary>
    /// Stays null after the parameterless constructor until ReInitializeOltConnection assigns it;
    /// Clone hands the same reference to the copy.
    /// </summary>
    private OltCommunication olt;
    #region Constructors
    /// <summary>
    /// Instantiate with an OltConnection provided.
    /// </summary>
    /// <param name="olt">The OltConnection to be used.</param>
    public OnuBridgingConfigurationUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      // Fields are set directly rather than through the properties, so construction raises no
      // PropertyChanged events.
      this.onu = new MacAddress();
      this.aggLearnLim = 0;
      this.floodUnknownDa = false;
      this.allowLocalSwitching = false;
      this.downstreamBurstTolerance = false;
    }
    /// <summary>
    /// Instantiate without an OltConnection.  Must call ReInitializeOltConnection() prior to use.
    /// </summary>
    public OnuBridgingConfigurationUtil() : this((OltCommunication)null) { }
    #endregion
    #region Public Members
    #region Assignment Members
    // onu
    private MacAddress onu;
    /// <summary>
    /// ONU to manage
    /// </summary>
    public MacAddress Onu
    {
      get { return this.onu; }
      set
      {
        // Only a changed value raises PropertyChanged; null is rejected because Pack, Unpack,
        // Clone and Equals all dereference Onu.
        if (value == Onu) return; // No change
        if (value == null) throw new ArgumentNullException();
        onu = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
      }
    }
    // aggLearnLim
    private ushort aggLearnLim;
    /// <summary>
    /// Aggregate ONU learn limit
    /// </summary>
    public ushort AggLearnLim
    {
      get { return this.aggLearnLim; }
      set
      {
        if (value == AggLearnLim) return; // No change
        aggLearnLim = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AggLearnLim"));
      }
    }
    // floodUnknownDa
    private bool floodUnknownDa;
    /// <summary>
    /// Flood unknown DA
    /// </summary>
    public bool FloodUnknownDa
    {
      get { return this.floodUnknownDa; }
      set
      {
        if (value == FloodUnknownDa) return; // No change
        floodUnknownDa = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FloodUnknownDa"));
      }
    }
    // allowLocalSwitching
    private bool allowLocalSwitching;
    /// <summary>
    /// Allow local switching
    /// </summary>
    public bool AllowLocalSwitching
    {
      get { return this.allowLocalSwitching; }
      set
      {
        if (value == AllowLocalSwitching) return; // No change
        allowLocalSwitching = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AllowLocalSwitching"));
      }
    }
    // downstreamBurstTolerance
    private bool downstreamBurstTolerance;
    /// <summary>
    /// Enable downstream burst tolerance
    /// </summary>
    public bool DownstreamBurstTolerance
    {
      get { return this.downstreamBurstTolerance; }
      set
      {
        if (value == DownstreamBurstTolerance) return; // No change
        downstreamBurstTolerance = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DownstreamBurstTolerance"));
      }
    }
    #endregion

    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    #region Get Methods
    /// <summary>
    /// Performs a Get request, updating local members upon success.
    /// </summary>
    public void Get()
    {
      // ThrowErrorExceptions raises for a failed result, and in that case TryGet has already left
      // the local properties untouched.
      TryGet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Safely performs a Get request, updating local members upon success.
    /// </summary>
    /// <returns>The SendResult returned by OltCommunication.</returns>
    public GetOnuBridgingConfigurationRequest.SendResult TryGet()
    {
      GetOnuBridgingConfigurationRequest request = new GetOnuBridgingConfigurationRequest();
      request.Onu = this.Onu;
      // olt must have been set by the constructor or ReInitializeOltConnection before this call.
      var result = request.TrySend(olt);
      // On failure the local values stay as they were; on success each setter raises
      // PropertyChanged only where the value differs.
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;
        this.AggLearnLim = result.Response.AggLearnLim;
        this.FloodUnknownDa = result.Response.FloodUnknownDa;
        this.AllowLocalSwitching = result.Response.AllowLocalSwitching;
        this.DownstreamBurstTolerance = result.Response.DownstreamBurstTolerance;
      }
      return result;
    }
    #endregion
    #region Set Methods
    /// <summary>
    /// Performs a Set request, updating local members upon success.
    /// </summary>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }
    /// <summary>
    /// Safely performs a Set request, updating local members upon success.
    /// </summary>
    /// <returns>The SendResult returned by the OLT.</returns>
    public SetOnuBridgingConfigurationRequest.SendResult TrySet()
    {
      SetOnuBridgingConfigurationRequest request = new SetOnuBridgingConfigurationRequest();
      request.Onu = this.Onu;
      request.AggLearnLim = this.AggLearnLim;
      request.FloodUnknownDa = this.FloodUnknownDa;
      request.AllowLocalSwitching = this.AllowLocalSwitching;
      request.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
      // Only Onu is read back from the Set response; the other four local values stay as they were
      // sent.
      var result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;
      }
      return result;
    }
    #endregion
    #region ICloneable & IEquatable

    public OnuBridgingConfigurationUtil Clone()
    {
      // The copy shares this instance's connection but gets its own MacAddress through
      // Onu.Clone().
      var result = new OnuBridgingConfigurationUtil(olt);
      result.Onu = this.Onu.Clone();
      result.AggLearnLim = this.AggLearnLim;
      result.FloodUnknownDa = this.FloodUnknownDa;
      result.AllowLocalSwitching = this.AllowLocalSwitching;
      result.DownstreamBurstTolerance = this.DownstreamBurstTolerance;
      return result;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }

    public bool Equals(OnuBridgingConfigurationUtil other)
    {
      if ((object)other == (object)null) return false;
      // The connection is not compared; two instances are equal when all five configuration values
      // match.
      return Onu.Equals(other.Onu) && AggLearnLim.Equals(other.AggLearnLim) && FloodUnknownDa.Equals(other.FloodUnknownDa) && AllowLocalSwitching.Equals(other.AllowLocalSwitching) && DownstreamBurstTolerance.Equals(other.DownstreamBurstTolerance);
    }

    #endregion
    #region Member Packing
    /// <summary>
    /// Layout is Onu's own packed form, then AggLearnLim as two little-endian bytes, then three
    /// one-byte Booleans; for example AggLearnLim 300 (0x012C) is written as 0x2C 0x01, and the
    /// total is the Onu length plus 5 bytes.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Onu.Pack(writer);
      writer.Write(this.AggLearnLim);
      writer.Write(this.FloodUnknownDa);
      writer.Write(this.AllowLocalSwitching);
      writer.Write(this.DownstreamBurstTolerance);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Onu is filled in place on the existing MacAddress, so no PropertyChanged is raised for it,
      // unlike the fields set through their properties below.
      try { this.Onu.Unpack(reader); }
      catch (Exception) { throw new MessageUnpackException("Onu"); };
      // Any exception, including running out of bytes, becomes a MessageUnpackException naming
      // only this field; fields read before the failure keep their new values.
      try { this.AggLearnLim = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("AggLearnLim"); };
      try { this.FloodUnknownDa = reader.ReadBoolean(); }
      catch (Exception) { throw new MessageUnpackException("FloodUnknownDa"); };
      try { this.AllowLocalSwitching = reader.ReadBoolean(); }
      catch (Exception) { throw new MessageUnpackException("AllowLocalSwitching"); };
      try { this.DownstreamBurstTolerance = reader.ReadBoolean(); }
      catch (Exception) { throw new MessageUnpackException("DownstreamBurstTolerance"); };
    }
    #endregion
    #endregion
    #endregion
  }
}
