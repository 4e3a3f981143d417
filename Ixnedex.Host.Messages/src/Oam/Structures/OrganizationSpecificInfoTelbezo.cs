using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// Generated class for Organization Specific Info TELBEZO.
  /// </summary>
  public class OrganizationSpecificInfoTelbezo : OrganizationSpecificInfoBase, IEquatable<OrganizationSpecificInfoTelbezo>
  {
    /// <summary>
    /// Holds one byte on the wire; the packed layout is this byte, then Version, then four bytes
    /// per SuppVersion entry.
    /// </summary>
    private byte extensionSupport;
    private byte version;
    private BoundedList<TelbezoOuiVersionPair> suppVersion;

    /// <summary>
    /// Create an OrganizationSpecificInfoTelbezo object.
    /// </summary>
    public OrganizationSpecificInfoTelbezo()
      : base()
    {
      // initialize per default values
      this.extensionSupport = (byte)0;
      this.version = (byte)0;
      // Starts empty, so a default object packs to exactly two bytes beyond the base class.
      this.suppVersion = new BoundedList<TelbezoOuiVersionPair>();
      // finish initialization
      base.Oui = WellKnownOui.Telbezo;
    }

    /// <summary>
    /// Create an OrganizationSpecificInfoTelbezo object.
    /// </summary>
    public OrganizationSpecificInfoTelbezo(byte extensionSupport, byte version, IEnumerable<TelbezoOuiVersionPair> suppVersion)
      : this()
    {
      this.ExtensionSupport = extensionSupport;
      this.Version = version;
      // Entries are appended after this() has created the empty list, so the list keeps the bounds
      // it was created with.
      this.SuppVersion.AddRange(suppVersion);
    }

    /// <summary>
    /// Create an OrganizationSpecificInfoTelbezo object. Use the params overload to pass literal items.
    /// </summary>
    public OrganizationSpecificInfoTelbezo(byte extensionSupport, byte version, params TelbezoOuiVersionPair[] suppVersion)
      : this()
    {
      this.ExtensionSupport = extensionSupport;
      this.Version = version;
      this.SuppVersion.AddRange(suppVersion);
    }

    /// <summary>
    /// Extension Support
    /// </summary>
    public byte ExtensionSupport
    {
      get { return this.extensionSupport; }
      set
      {
        // Setting the same value again raises no PropertyChanged event.
        if (value == this.ExtensionSupport) return;
        // validate properties
        // update backing field and notify
        this.extensionSupport = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ExtensionSupport"));
      }
    }

    /// <summary>
    /// Version
    /// </summary>
    public byte Version
    {
      get { return this.version; }
      set
      {
        if (value == this.Version) return;
        // validate properties
        // update backing field and notify
        this.version = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Version"));
      }
    }

    /// <summary>
    /// Supp Version
    /// </summary>
    public BoundedList<TelbezoOuiVersionPair> SuppVersion
    {
      get { return this.suppVersion; }
      set
      {
        // Assigning the list already held is a no-op and raises no event.
        if (object.ReferenceEquals(value, this.SuppVersion)) return;
        // validate properties
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        // A replacement list must carry the same entry bounds as the current one, so the limits
        // set at construction cannot be swapped out through this setter.
        if ((value.MinimumEntries != this.suppVersion.MinimumEntries) ||
            (value.MaximumEntries != this.suppVersion.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        // update backing field and notify
        this.suppVersion = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SuppVersion"));
      }
    }

    /// <summary>
    /// Gets or sets the classifier for this class.
    /// </summary>
    public override WellKnownOui Oui
    {
      get { return base.Oui; }
      set
      {
        // The classifier is fixed by the constructor; assigning Telbezo is accepted and ignored, any
        // other value throws.
        if (value != WellKnownOui.Telbezo) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo");
      }
    }

    /// <summary>
    /// Determines if two OrganizationSpecificInfoTelbezo objects are equal.
    /// </summary>
    public bool Equals(OrganizationSpecificInfoTelbezo other)
    {
      // validate input
      if (other == null)
      {
        return false;
      }

      // determine equality
      return (
        base.Equals(other) &&
        this.ExtensionSupport.Equals(other.ExtensionSupport) &&
        this.Version.Equals(other.Version) &&
        this.SuppVersion.EntriesEqual(other.SuppVersion)
      );
    }

    /// <summary>
    /// Determines if two OrganizationSpecificInfoTelbezo objects are equal.
    /// </summary>
    public override bool Equals(OrganizationSpecificInfoBase other)
    {
      return (
        (other != null) &&
        typeof(OrganizationSpecificInfoTelbezo).IsAssignableFrom(other.GetType()) &&
        Equals((OrganizationSpecificInfoTelbezo)other)
      );
    }

    /// <summary>
    /// Pack the class object into a BinaryWriter.
    /// </summary>
    /// <param name="writer">The writer to pack to.</param>
    public override void Pack(BinaryWriter writer)
    {
      // pack base class
      base.Pack(writer);

      // pack fields
      writer.Write(this.ExtensionSupport);
      writer.Write(this.Version);
      // No count is written; the reader recovers the entries by consuming everything up to the end
      // of the stream.
      for (int i0 = 0; i0 < this.SuppVersion.Count; i0++)
      {
        this.SuppVersion[i0].Pack(writer);
      }
    }

    /// <summary>
    /// Clone a copy of this OrganizationSpecificInfoTelbezo.
    /// </summary>
    /// <returns>The cloned copy.</returns>
    public OrganizationSpecificInfoTelbezo CloneSpecific()
    {
      OrganizationSpecificInfoTelbezo clone = new OrganizationSpecificInfoTelbezo();
      clone.ExtensionSupport = this.ExtensionSupport;
      clone.Version = this.Version;
      // The list is cloned rather than shared; the clone carries the same bounds, so the
      // SuppVersion setter accepts it.
      clone.SuppVersion = this.SuppVersion.Clone();
      return clone;
    }

    /// <summary>
    /// Get the number of bytes unique to OrganizationSpecificInfoTelbezo when packed.
    /// </summary>
    /// <returns>The byte length.</returns>
    protected override int GetSpecificByteLength()
    {
      int sum = 0;
      sum++;
      sum++;
      // Each pair is counted as four bytes; with three pairs this gives 1 + 1 + 12 = 14 bytes.
      sum = sum + ((4) * this.SuppVersion.Count);
      return sum;
    }

    /// <summary>
    /// Reads the class specific fields.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      // read fields
      try
      {
        this.ExtensionSupport = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("ExtensionSupport");
      }
      try
      {
        this.Version = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Version");
      }
      try
      {
        // Clearing first keeps unpacking into a reused object from appending to earlier entries.
        this.SuppVersion.Clear();
        // Reads pairs until the stream ends, so this structure must be the last thing in the
        // stream it is read from.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          TelbezoOuiVersionPair tmp0 = new TelbezoOuiVersionPair();
          tmp0.Unpack(reader);
          this.SuppVersion.Add(tmp0);
        }
      }
      catch (MessageUnpackException ex)
      {
        // Only MessageUnpackException is wrapped here; a different exception raised while
        // unpacking a pair leaves the method as is.
        throw new MessageUnpackException("SuppVersion", ex.FailurePath);
      }
      // Keeps any trailing bytes left after the loop; after the loop reaches the end of the stream
      // this is an empty collection.
      this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
    }
    /// <summary>
    /// Create a copy of this OrganizationSpecificInfoTelbezo.
    /// </summary>
    /// <returns>The cloned copy.</returns>
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }
}
