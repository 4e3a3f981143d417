using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// OLT IP Multicast Global Provisioning
  /// </summary>
  public class OltIPMulticastGlobalProvisioningUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastGlobalProvisioningUtil>
  {
    /// <summary>
    /// Null is allowed here; it is only passed on to TrySend when Get or Set is called.
    /// </summary>
    private OltCommunication olt;
    #region --- Declares ---
    /// <summary>
    /// The wire order is MaxGroups, GlobalBwPool, then Options, and Pack and Unpack both depend on
    /// it.
    /// </summary>
    private UInt16 maxGroups;
    private UInt32 globalBwPool;
    private OltIgmpGlobalOption options;
    #endregion
    #region --- Constructors ---
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    /// <param name="olt">The OLT Communication instance to use</param>
    public OltIPMulticastGlobalProvisioningUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      this.maxGroups = 0;
      this.globalBwPool = 0;
      // Options starts at None rather than at a cast zero value.
      this.options = OltIgmpGlobalOption.None;

    }

    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public OltIPMulticastGlobalProvisioningUtil() : this(null) { }
    #endregion
    #region --- Properties ---
    /// <summary>
    /// Maximum number of IGMP groups OLT-wide
    /// </summary>
    public UInt16 MaxGroups
    {
      get { return this.maxGroups; }
      set
      {
        // Exit if equal
        if (value == this.MaxGroups) return;
        // Set value and notify
        this.maxGroups = value;
        // No event is raised when the value is unchanged.
        OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
      }
    }
		
    /// <summary>
    /// Global bandwidth pool size in kbps
    /// </summary>
    public UInt32 GlobalBwPool
    {
      get { return this.globalBwPool; }
      set
      {
        // Exit if equal
        if (value == this.GlobalBwPool) return;
        // Set value and notify
        this.globalBwPool = value;
        OnPropertyChanged(new PropertyChangedEventArgs("GlobalBwPool"));
      }
    }
		
    /// <summary>
    /// Global IGMP options
    /// </summary>
    public OltIgmpGlobalOption Options
    {
      get { return this.options; }
      set
      {
        // Exit if equal
        if (value == this.Options) return;
        // Set value and notify
        this.options = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Options"));
      }
    }
		
    #endregion
    #region --- Methods ---
    /// <summary>
    /// Sets the comm object to be used when requesting and setting data.
    /// </summary>
    /// <param name="olt">Comm object</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Gets a new value from the remote device, and throws an exception on failure.
    /// </summary>
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Gets a new value from the remote device, and returns the request for inspection
    /// </summary>
    /// <returns></returns>
    public GetOltIPMulticastGlobalProvisioningRequest.SendResult TryGet()
    {
      // Create request
      GetOltIPMulticastGlobalProvisioningRequest req = new GetOltIPMulticastGlobalProvisioningRequest();

      // Send Request
      GetOltIPMulticastGlobalProvisioningRequest.SendResult result = req.TrySend(this.olt);

      // Process Response
      if (result.IsSuccess)
      {
        // The local values are updated only on success, so a failed read keeps the previous
        // values.
        this.MaxGroups = result.Response.MaxGroups;
        this.GlobalBwPool = result.Response.GlobalBwPool;
        this.Options = result.Response.Options;
      }

      return result;
    }

    /// <summary>
    /// Sets to the remote device and throws an exception on failure.
    /// </summary>
    public void Set()
    {
      // Set does not read back from the device afterwards; the local values are assumed to be what
      // was sent.
      TrySet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Sets to the remote device and returns the request for inspection
    /// </summary>
    /// <returns></returns>
    public SetOltIPMulticastGlobalProvisioningRequest.SendResult TrySet()
    {
      // Create request
      SetOltIPMulticastGlobalProvisioningRequest req = new SetOltIPMulticastGlobalProvisioningRequest();

      // Set members from this instance to the request
      req.MaxGroups = this.MaxGroups;
      // All three values are always sent together; there is no partial update.
      req.GlobalBwPool = this.GlobalBwPool;
      req.Options = this.Options;
      

      // Send Request
      SetOltIPMulticastGlobalProvisioningRequest.SendResult result = req.TrySend(this.olt);

      // The local values are not changed by a set, whether it succeeds or fails.
      return result;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    public OltIPMulticastGlobalProvisioningUtil Clone()
    {
      // The clone shares the same connection object.
      OltIPMulticastGlobalProvisioningUtil clone = new OltIPMulticastGlobalProvisioningUtil(this.olt);
      clone.MaxGroups = this.MaxGroups;
      clone.GlobalBwPool = this.GlobalBwPool;
      clone.Options = this.Options;
      return clone;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines wether this instance is equal to another instance
    /// </summary>
    /// <param name="other">Other instance</param>
    /// <returns>True of equal, false otherwise</returns>
    public bool Equals(OltIPMulticastGlobalProvisioningUtil other)
    {
      // The connection is not part of equality, only the three values.
      if (other == null) return false;

      if (!this.MaxGroups.Equals(other.MaxGroups)) return false;
      if (!this.GlobalBwPool.Equals(other.GlobalBwPool)) return false;
      if (!this.Options.Equals(other.Options)) return false;
      return true;
    }

    /// <summary>
    /// Packs the object binary format
    /// </summary>
    /// <param name="writer">Binary writer</param>
    public override void Pack(BinaryWriter writer)
    {
      // The layout is 2 + 4 + 2 bytes, 8 bytes in total.
      writer.Write(this.MaxGroups);
      writer.Write(this.GlobalBwPool);
      // Options is written as 16 bits, so any flag values outside that range would be lost; Unpack
      // reads it back with the same width.
      writer.Write((UInt16)this.Options);
    }

    /// <summary>
    /// Unpacks the object binary format
    /// </summary>
    /// <param name="reader">Binary reader</param>
    public override void Unpack(BinaryReader reader)
    {
      try { this.MaxGroups = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("MaxGroups"); }
      try { this.GlobalBwPool = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("GlobalBwPool"); }
      // The cast accepts any 16-bit value, including combinations that are not defined in the
      // enum.
      try { this.Options = (OltIgmpGlobalOption)reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("Options"); }
    }
    #endregion
  }
}
