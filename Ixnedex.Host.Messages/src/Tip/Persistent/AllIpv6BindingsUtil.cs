using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// PLEASE READ!
  /// Persistent class that encapsulates the get/set versions of an API call that lets a user deal
  ///  with only one message within their code.  Supports bulk operations for getting
  ///  and set objects that are allowed bulk operations.
  ///
  /// NOTE ABOUT COMPATIBILITY:
  /// Persistent Utility classes are guaranteed to maintain backwards binary packed compatibility ONLY.
  /// Adding fields to this class in future versions of the library will be considered to maintain
  /// backwards binary packed compatibility if any newly added fields are added at the END of the member list AND
  /// the Unpack method is written to properly detect end of stream (or similar) to react accordingly
  /// </summary>
  public class AllIpv6BindingsUtil : PackableNotifyBase, ICloneable, IEquatable<AllIpv6BindingsUtil>
  {
    private OltCommunicationLib.OltCommunication olt;
    /// <summary>
    /// Created without explicit bounds. Any list assigned later must have matching MinimumEntries
    /// and MaximumEntries.
    /// </summary>
    private BoundedList<IPv6DestBinding> bindings;

    /// <summary>
    /// Initializes a new instance of the <see cref="AllIpv6BindingsUtil"/> class.
    /// </summary>
    /// <param name="olt">The OLT that messages will be sent through.</param>
    public AllIpv6BindingsUtil(OltCommunicationLib.OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      bindings = new BoundedList<IPv6DestBinding>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AllIpv6BindingsUtil"/> class.
    /// This no-argument constructor assumes that the user will call ReInitializeOltConnection(olt) at a later time.
    /// </summary>
    public AllIpv6BindingsUtil() : this(null)
    {
    }

    /// <summary>
    /// Bindings Count.
    /// </summary>
    public ushort BindingsCount
    {
      // Truncated to ushort, so more than 65535 entries would wrap, for example 65536 becomes 0.
      // The packed count would then disagree with the entries written.
      get { return (ushort)Bindings.Count; }
    }

    /// <summary>
    /// IPv6 binding entries per destination
    /// </summary>
    public BoundedList<IPv6DestBinding> Bindings
    {
      get { return bindings; }
      set
      {
        if (value == Bindings)
        {
          return;
        }

        if (value == null)
        {
          throw new ArgumentNullException();
        }

        if (value.MinimumEntries != bindings.MinimumEntries
          || value.MaximumEntries != bindings.MaximumEntries)
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
      
        bindings = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
      }
    }

    /// <summary>
    /// Re-initializes the Olt connection after construction.  This features is useful when the same Util class instance needs to be utilized across different
    /// olt connections
    /// </summary>
    /// <param name="olt">The OLT that messages will be sent through.</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    /// <summary>
    /// Gets the values of all set parameters from the OLT.
    /// </summary>
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>
    /// Tries to get the values of all set parameters from the OLT.  This version allows the caller to do their own error handling
    /// </summary>
    /// <returns>Result of the Get operation which has the results of the get</returns>
    public GetAllIpv6BindingsRequest.SendResult TryGet()
    {
      GetAllIpv6BindingsRequest request = new GetAllIpv6BindingsRequest();

      GetAllIpv6BindingsRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // Replaced only on success. The response's list instance is adopted directly, not copied.
        Bindings = result.Response.Bindings ;

      }
      return result;
    }

    /// <summary>
    /// Add all values into the OLT.
    /// </summary>
    public void Add()
    {
      TryAdd().ThrowErrorExceptions();
    }

    /// <summary>
    /// Tries to add the values into the OLT.  It is up to the caller to decide what to do on a fail/success
    /// </summary>
    /// <returns>Result of the Add operation which has information about the results of the add</returns>
    public AddIpv6BindingsRequest.SendResult TryAdd()
    {
      AddIpv6BindingsRequest request = new AddIpv6BindingsRequest();
      // The request shares this list instance. TryAdd never changes local state.
      request.Bindings = Bindings; 
      AddIpv6BindingsRequest.SendResult result = request.TrySend(olt);
      return result;
    }

    /// <summary>
    /// Creates a new AllIpv6BindingsUtil as a copy of this instance.
    /// The new instance has its own copies of each property value.
    /// </summary>
    /// <returns>A copy of this instance.</returns>
    public AllIpv6BindingsUtil Clone()
    {
      AllIpv6BindingsUtil clone = new AllIpv6BindingsUtil(olt);
      clone.Bindings = Bindings.Clone();
      return clone;
    }

    /// <summary>
    /// Returns a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current instance.
    /// </summary>
    /// <param name="other">The object to compare with the current instance.</param>
    /// <returns>true if the specified object is equal to the current instance; otherwise, false.</returns>
    public bool Equals(AllIpv6BindingsUtil other)
    {
      if (other == null)
      {
        return false;
      }

      // Only Bindings are compared; the OLT connection is ignored.
      return Bindings.EntriesEqual(other.Bindings)   ;
    }

    /// <summary>
    /// Packs the property values of the current instance using the specified BinaryWriter.
    /// </summary>
    /// <param name="writer">The <see cref="T:System.IO.BinaryWriter"/> used to write the property values of the current instance.</param>
    public override void Pack(BinaryWriter writer)
    {
        // A ushort count prefix is written, followed by each entry, for example 2 entries give 2
        // bytes of count plus two packed entries.
        writer.Write(BindingsCount);

        for (int i = 0; i < Bindings.Count; i++)
            ((PackableBase)Bindings[i]).Pack(writer);
    }

    /// <summary>
    /// Unpacks the property values of the current instance using the specified BinaryReader.
    /// </summary>
    /// <param name="reader">The <see cref="T:System.IO.BinaryReader"/> used to read the property value bytes of the current instance.</param>
    public override void Unpack(BinaryReader reader)
    {
        ushort BindingsCountValue = 0;
        try
        {
            BindingsCountValue = reader.ReadUInt16();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("BindingsCount");
        }

        try
        {
            // Existing entries are cleared first. A failure partway through leaves only the
            // entries read so far.
            Bindings.Clear();
            // A count of zero reads no entries and leaves the list empty.
            while (Bindings.Count < BindingsCountValue)
            {
                IPv6DestBinding tempBindings = new IPv6DestBinding();
                ((PackableBase)tempBindings).Unpack(reader);
                Bindings.Add(tempBindings);
            }
        }
        catch (MessageUnpackException unpackException)
        {
            // Only MessageUnpackException is wrapped here. Other exceptions from the entries, such
            // as a bounds violation on Add, pass through unchanged.
            throw new MessageUnpackException("Bindings", unpackException.FailurePath);
        }

    }
  }
}
