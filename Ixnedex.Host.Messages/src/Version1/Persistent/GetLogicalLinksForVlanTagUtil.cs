using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  /// <summary>Utility functions associated with GetLogicalLinksForVlanTag message family</summary>
  [ExcludeFromCodeCoverage]
  public class GetLogicalLinksForVlanTagUtil : PackableNotifyBase, ICloneable, IEquatable<GetLogicalLinksForVlanTagUtil>
  {
    /// <summary>
    /// Null after the parameterless constructor. ReInitializeOltConnection must supply a connection
    /// before TryGet or Get is called.
    /// </summary>
    private OltCommunication olt;
    private VlanTag networkVlan;
    private BoundedList<LogLink> links;

    /// <summary>Initializes a new instance of the GetLogicalLinksForVlanTagUtil class</summary>
    public GetLogicalLinksForVlanTagUtil(OltCommunication olt)
    {
      // Storing the connection comes before creating the fields; nothing here depends on them.
      ReInitializeOltConnection(olt);
      networkVlan = new VlanTag();
      links = new BoundedList<LogLink>();
    }
    /// <summary>Initializes a new instance of the GetLogicalLinksForVlanTagUtil class</summary>
    public GetLogicalLinksForVlanTagUtil()
      : this(null)
    {
    }

    #region Properties
    /// <summary>Tag to get links for</summary>
    public VlanTag NetworkVlan
    {
      get
      {
        return networkVlan;
      }
      set
      {
        if (value == NetworkVlan)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        networkVlan = value;

        OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
      }
    }

    /// <summary>Number of elements in Links</summary>
    public UInt16 LinksCount
    {
      get
      {
        return (UInt16)Links.Count;
      }
    }

    /// <summary>Links associated with tag</summary>
    public BoundedList<LogLink> Links
    {
      get
      {
        return links;
      }
      set
      {
        if (value == Links)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        if ((value.MinimumEntries != links.MinimumEntries) || (value.MaximumEntries != links.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        links = value;

        OnPropertyChanged(new PropertyChangedEventArgs("Links"));
      }
    }

    #endregion

    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    #region Get/TryGet Functions
    /// <summary>Send a request to get settings from the OLT</summary>
    public void Get()
    {
      // Any error in the result is raised as an exception instead of being returned.
      TryGet().ThrowErrorExceptions();
    }

    /// <summary>Try to get settings from the OLT</summary>
    public GetLogicalLinksForVlanTagRequest.SendResult TryGet()
    {
      var requestToSend = new GetLogicalLinksForVlanTagRequest();
      // The request shares this object's tag instance; it does not get a copy.
      requestToSend.NetworkVlan = NetworkVlan;
      var result = requestToSend.TrySend(olt);
      // The local fields change only on success. A failed or rejected call leaves the last fetched
      // values in place.
      if (result.IsSuccess)
      {
        NetworkVlan = result.Response.NetworkVlan;
        // Takes over the reply's own list instance. The setter throws if that list's bounds differ
        // from the current ones.
        Links = result.Response.Links;
      }
      return result;
    }
    #endregion

    #region Clone
    /// <summary>Create a new GetLogicalLinksForVlanTagUtil that is identical to this one</summary>
    public GetLogicalLinksForVlanTagUtil Clone()
    {
      // The copy uses the same connection, but gets its own clones of the tag and links.
      var result = new GetLogicalLinksForVlanTagUtil(olt);
      result.NetworkVlan = NetworkVlan.Clone();
      result.Links = Links.Clone();
      return result;
    }
    
    /// <summary>Create a new GetLogicalLinksForVlanTagUtil that is identical to this one</summary>
    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
    #region IComparable Implementation
    /// <summary>Checks to see if this object is equal to another one</summary>
    /// <param name="other">Object to compare to</param>
    /// <returns>True if objects are equal, false otherwise</returns>
    public bool Equals(GetLogicalLinksForVlanTagUtil other)
    {
      if (other == null)
      {
        return false;
      }
      return (NetworkVlan.Equals(other.NetworkVlan) && Links.EntriesEqual(other.Links));
    }

    #endregion
    #region Pack/Unpack Functions
    /// <summary>Pack structure into memory</summary>
    public override void Pack(BinaryWriter writer)
    {
      // Packs with the same layout as GetLogicalLinksForVlanTagResponse, so the two byte streams
      // can be used in place of each other.
      NetworkVlan.Pack(writer);
      writer.Write(LinksCount);
      foreach (var result in Links)
      {
        result.Pack(writer);
      }
    }

    /// <summary>Unpack structure from memory</summary>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        NetworkVlan.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("NetworkVlan");
      }
      UInt16 tempLinksCount = 0;
      try
      {
        tempLinksCount = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("LinksCount");
      }
      try
      {
        // Cleared before reading, so a failure partway leaves a partial list rather than the old
        // one.
        Links.Clear();
        while(Links.Count < tempLinksCount)
        {
          var item = new LogLink();
          item.Unpack(reader);
          Links.Add(item);
        }
      }
      catch (MessageUnpackException e)
      {
        throw new MessageUnpackException("Links", e.FailurePath);
      }
    }
    #endregion
  }
}
