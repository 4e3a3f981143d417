/*
 * Holds a connection, an OLT link and the last list of dynamic MAC addresses read for that link.
 * TryGet sends a GetOltDynamicEntriesRequest for the current Link and, on success, takes the
 * returned Link and list. Get does the same but turns error results into exceptions. The object
 * can also pack itself as the Link, a ushort count and each MacAddress in turn.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Target = "Ixnedex.Host.Messages.Version1.Persistent.GetOltDynamicEntriesUtil.Link" )]
  public partial class GetOltDynamicEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltDynamicEntriesUtil>
  {

    /// <summary>
    /// Null when built with the parameterless constructor; ReInitializeOltConnection must supply a
    /// connection before Get or TryGet.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;

    private Ixnedex.Host.Messages.Version1.Structures.LogLink link;
    
    private BoundedList<MacAddress> dynamicMacs;

    public GetOltDynamicEntriesUtil( OltCommunicationLib.OltCommunication olt )
    {
      ReInitializeOltConnection( olt );

      this.link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
      this.dynamicMacs = new BoundedList<MacAddress>();
    }

    public GetOltDynamicEntriesUtil( ) : this( null )
    {
    }

    #region Properties
    public Ixnedex.Host.Messages.Version1.Structures.LogLink Link
    {
      get
      {
        return link;
      }
      set
      {
        if ( value == Link )
          return;

        if ( value == null )
          throw new ArgumentNullException();

        link = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "Link" ) );
      }
    }

    public ushort DynamicMacsCount
    {
      get
      {
		// The cast keeps the low 16 bits, so a count above 65535 wraps.
		return (ushort)this.DynamicMacs.Count;
      }
    }
    
    public BoundedList<MacAddress> DynamicMacs
    {
      get
      {
        return dynamicMacs;
      }
      set
      {
        if ( value == DynamicMacs )
          return;

        if ( value == null )
          throw new ArgumentNullException();

        // The new list's bounds must equal those of the list the constructor created.
        if ( value.MinimumEntries != this.dynamicMacs.MinimumEntries || value.MaximumEntries != this.dynamicMacs.MaximumEntries )
          throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );

        this.dynamicMacs = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "DynamicMacs" ) );
      }
    }

    #endregion

    public void ReInitializeOltConnection( OltCommunicationLib.OltCommunication olt )
    {
      this.olt = olt;
    }

    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    public GetOltDynamicEntriesRequest.SendResult TryGet()
    {
      GetOltDynamicEntriesRequest request = new GetOltDynamicEntriesRequest();
      // The request gets this LogLink object itself, not a copy.
      request.Link = this.Link;
      GetOltDynamicEntriesRequest.SendResult result = request.TrySend( this.olt );
      // On failure the stored Link and list are left as they were.
      if ( result.IsSuccess )
      {
        this.Link = result.Response.Link;
        // Adopts the response's list object rather than copying its entries; the setter throws
        // ArgumentException if the bounds differ from the current list's.
        this.DynamicMacs = result.Response.DynamicMacs;
      }
      return result;
    }

    public GetOltDynamicEntriesUtil Clone()
    {
      // The clone shares the same connection but gets its own copies of the Link and the list.
      GetOltDynamicEntriesUtil clone = new GetOltDynamicEntriesUtil( olt );
      clone.Link =  this.Link.Clone();
      clone.DynamicMacs =  this.DynamicMacs.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    public bool Equals( GetOltDynamicEntriesUtil other )
    {
      if( other == null )
        return false;

      return ( Link.Equals( other.Link ) && 
            DynamicMacs.EntriesEqual( other.DynamicMacs ) );
    }

    public override void Pack( System.IO.BinaryWriter writer )
    {
      this.Link.Pack( writer );

      // The count precedes the entries so Unpack knows how many MacAddress values to read.
      writer.Write( this.DynamicMacsCount );

      for ( int i = 0; i < this.DynamicMacs.Count; ++i )
        this.DynamicMacs[ i ].Pack( writer );
    }

    public override void Unpack( System.IO.BinaryReader reader )
    {
      try
      {
          this.Link.Unpack( reader );
      }
      catch ( MessageUnpackException ex )
      {
        throw new MessageUnpackException( "Link", ex.FailurePath );
      }

      ushort tempDynamicMacsCount = 0;
      try
      {
        tempDynamicMacsCount = reader.ReadUInt16();
      }
      catch ( Exception )
      {
        throw new MessageUnpackException( "DynamicMacsCount" );
      }

      try
      {

        // Cleared before reading. A failure partway leaves the entries read so far, and any
        // exception is reported as DynamicMacs.
        this.DynamicMacs.Clear();
        while ( this.DynamicMacs.Count < tempDynamicMacsCount )
        {
          // A new MacAddress is made for each entry, so list items never share one object.
          MacAddress tempDynamicMacs = new MacAddress();
          tempDynamicMacs.Unpack( reader );
          this.DynamicMacs.Add( tempDynamicMacs );
        }
      }
      catch ( Exception )
      {
        throw new MessageUnpackException( "DynamicMacs" );
      }
    }
  }
}
