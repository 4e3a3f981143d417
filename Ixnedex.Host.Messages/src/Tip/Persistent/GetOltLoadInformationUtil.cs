using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// Provides persistent management to the GetOltLoadInformationRequest and GetOltLoadInformationResponse messages.
  /// </summary>
  public class GetOltLoadInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltLoadInformationUtil>
  {
    /// <summary>
    /// Null is allowed here; it is only passed on to TrySend when Get is called.
    /// </summary>
    private OltCommunication olt;
    #region --- Declares ---
    /// <summary>
    /// These ten fields are packed and unpacked in this order; changing the order or a field's
    /// width changes the binary format.
    /// </summary>
    private UInt16 bootVer;
    private UInt32 bootCrc;
    private UInt16 persVer;
    private UInt32 persCrc;
    private UInt16 app0Ver;
    private UInt32 app0Crc;
    private UInt16 app1Ver;
    private UInt32 app1Crc;
    private UInt16 diagVer;
    private UInt32 diagCrc;
    #endregion
    #region --- Constructors ---
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    /// <param name="olt">The OLT Communication instance to use</param>
    public GetOltLoadInformationUtil(OltCommunication olt)
    {
      // The connection is stored first so the object is usable even though every value starts at
      // zero.
      ReInitializeOltConnection(olt);
      this.bootVer = 0;
      this.bootCrc = 0;
      this.persVer = 0;
      this.persCrc = 0;
      this.app0Ver = 0;
      this.app0Crc = 0;
      this.app1Ver = 0;
      this.app1Crc = 0;
      this.diagVer = 0;
      this.diagCrc = 0;

    }

    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltLoadInformationUtil() : this(null) { }
    #endregion
    #region --- Properties ---
    /// <summary>
    /// Bootloader version
    /// </summary>
    public UInt16 BootVer
    {
      get { return this.bootVer; }
      set
      {
        // Exit if equal
        if (value == this.BootVer) return;
        // Set value and notify
        this.bootVer = value;
        // No event is raised when the value is unchanged, so listeners only see real changes.
        OnPropertyChanged(new PropertyChangedEventArgs("BootVer"));
      }
    }
		
    /// <summary>
    /// Bootloader CRC
    /// </summary>
    public UInt32 BootCrc
    {
      get { return this.bootCrc; }
      set
      {
        // Exit if equal
        if (value == this.BootCrc) return;
        // Set value and notify
        this.bootCrc = value;
        OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
      }
    }
		
    /// <summary>
    /// Persistent version
    /// </summary>
    public UInt16 PersVer
    {
      get { return this.persVer; }
      set
      {
        // Exit if equal
        if (value == this.PersVer) return;
        // Set value and notify
        this.persVer = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PersVer"));
      }
    }
		
    /// <summary>
    /// Persistent CRC
    /// </summary>
    public UInt32 PersCrc
    {
      get { return this.persCrc; }
      set
      {
        // Exit if equal
        if (value == this.PersCrc) return;
        // Set value and notify
        this.persCrc = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PersCrc"));
      }
    }
		
    /// <summary>
    /// Application local version
    /// </summary>
    public UInt16 App0Ver
    {
      get { return this.app0Ver; }
      set
      {
        // Exit if equal
        if (value == this.App0Ver) return;
        // Set value and notify
        this.app0Ver = value;
        OnPropertyChanged(new PropertyChangedEventArgs("App0Ver"));
      }
    }
		
    /// <summary>
    /// Application local CRC
    /// </summary>
    public UInt32 App0Crc
    {
      get { return this.app0Crc; }
      set
      {
        // Exit if equal
        if (value == this.App0Crc) return;
        // Set value and notify
        this.app0Crc = value;
        OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
      }
    }
		
    /// <summary>
    /// Application recovery folder version
    /// </summary>
    public UInt16 App1Ver
    {
      get { return this.app1Ver; }
      set
      {
        // Exit if equal
        if (value == this.App1Ver) return;
        // Set value and notify
        this.app1Ver = value;
        OnPropertyChanged(new PropertyChangedEventArgs("App1Ver"));
      }
    }
		
    /// <summary>
    /// Application recovery folder CRC
    /// </summary>
    public UInt32 App1Crc
    {
      get { return this.app1Crc; }
      set
      {
        // Exit if equal
        if (value == this.App1Crc) return;
        // Set value and notify
        this.app1Crc = value;
        OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
      }
    }
		
    /// <summary>
    /// Diagnostic module version
    /// </summary>
    public UInt16 DiagVer
    {
      get { return this.diagVer; }
      set
      {
        // Exit if equal
        if (value == this.DiagVer) return;
        // Set value and notify
        this.diagVer = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DiagVer"));
      }
    }
		
    /// <summary>
    /// Diagnostic module CRC
    /// </summary>
    public UInt32 DiagCrc
    {
      get { return this.diagCrc; }
      set
      {
        // Exit if equal
        if (value == this.DiagCrc) return;
        // Set value and notify
        this.diagCrc = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DiagCrc"));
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
      // TryGet updates the local values only on success, so when this throws the previous values
      // are left untouched.
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Gets a new value from the remote device, and returns the request for inspection
    /// </summary>
    /// <returns></returns>
    public GetOltLoadInformationRequest.SendResult TryGet()
    {
      // Create request
      GetOltLoadInformationRequest req = new GetOltLoadInformationRequest();

      // Send Request
      GetOltLoadInformationRequest.SendResult result = req.TrySend(this.olt);

      // Process Response
      if (result.IsSuccess)
      {
        // Each assignment goes through the property, so PropertyChanged fires only for the fields
        // whose values differ from the device's.
        this.BootVer = result.Response.BootVer;
        this.BootCrc = result.Response.BootCrc;
        this.PersVer = result.Response.PersVer;
        this.PersCrc = result.Response.PersCrc;
        this.App0Ver = result.Response.App0Ver;
        this.App0Crc = result.Response.App0Crc;
        this.App1Ver = result.Response.App1Ver;
        this.App1Crc = result.Response.App1Crc;
        this.DiagVer = result.Response.DiagVer;
        this.DiagCrc = result.Response.DiagCrc;
      }

      // The result is returned even on failure, so the caller can inspect the status without
      // catching an exception.
      return result;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    public GetOltLoadInformationUtil Clone()
    {
      // The clone shares the same connection object rather than getting a copy of it.
      GetOltLoadInformationUtil clone = new GetOltLoadInformationUtil(this.olt);
      // Copying through the properties raises change events on the new clone; listeners attached
      // to this instance are not affected.
      clone.BootVer = this.BootVer;
      clone.BootCrc = this.BootCrc;
      clone.PersVer = this.PersVer;
      clone.PersCrc = this.PersCrc;
      clone.App0Ver = this.App0Ver;
      clone.App0Crc = this.App0Crc;
      clone.App1Ver = this.App1Ver;
      clone.App1Crc = this.App1Crc;
      clone.DiagVer = this.DiagVer;
      clone.DiagCrc = this.DiagCrc;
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
    public bool Equals(GetOltLoadInformationUtil other)
    {
      // The connection is not compared, so two instances talking to different devices are equal
      // when their values match.
      if (other == null) return false;

      if (!this.BootVer.Equals(other.BootVer)) return false;
      if (!this.BootCrc.Equals(other.BootCrc)) return false;
      if (!this.PersVer.Equals(other.PersVer)) return false;
      if (!this.PersCrc.Equals(other.PersCrc)) return false;
      if (!this.App0Ver.Equals(other.App0Ver)) return false;
      if (!this.App0Crc.Equals(other.App0Crc)) return false;
      if (!this.App1Ver.Equals(other.App1Ver)) return false;
      if (!this.App1Crc.Equals(other.App1Crc)) return false;
      if (!this.DiagVer.Equals(other.DiagVer)) return false;
      if (!this.DiagCrc.Equals(other.DiagCrc)) return false;
      return true;
    }

    /// <summary>
    /// Packs the object binary format
    /// </summary>
    /// <param name="writer">Binary writer</param>
    public override void Pack(BinaryWriter writer)
    {
      // The layout is fixed: a 2-byte version then a 4-byte CRC per load, five times, 30 bytes in
      // total, little-endian as written by BinaryWriter.
      writer.Write(this.BootVer);
      writer.Write(this.BootCrc);
      writer.Write(this.PersVer);
      writer.Write(this.PersCrc);
      writer.Write(this.App0Ver);
      writer.Write(this.App0Crc);
      writer.Write(this.App1Ver);
      writer.Write(this.App1Crc);
      writer.Write(this.DiagVer);
      writer.Write(this.DiagCrc);
    }

    /// <summary>
    /// Unpacks the object binary format
    /// </summary>
    /// <param name="reader">Binary reader</param>
    public override void Unpack(BinaryReader reader)
    {
      // Each read is wrapped so a short stream reports which field failed. Fields read before the
      // failure keep their new values, so a partial unpack leaves the object mixed.
      try { this.BootVer = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("BootVer"); }
      try { this.BootCrc = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("BootCrc"); }
      try { this.PersVer = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("PersVer"); }
      try { this.PersCrc = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("PersCrc"); }
      try { this.App0Ver = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("App0Ver"); }
      try { this.App0Crc = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("App0Crc"); }
      try { this.App1Ver = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("App1Ver"); }
      try { this.App1Crc = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("App1Crc"); }
      try { this.DiagVer = reader.ReadUInt16(); }
      catch (Exception) { throw new MessageUnpackException("DiagVer"); }
      try { this.DiagCrc = reader.ReadUInt32(); }
      catch (Exception) { throw new MessageUnpackException("DiagCrc"); }
    }
    #endregion
  }
}
