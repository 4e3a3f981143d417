/*
 * Keeps the multicast link configuration of one OLT link as an object that can read it from the
 * OLT and write it back. TryGet sends message 260 for the current Link and, on success, takes the
 * returned Link and queue sizes. TrySet sends a SetMulticastLinkConfigurationRequest with the
 * current Link and queue sizes and, on success, updates only the Link. Get and Set are the forms
 * that throw. The connection comes from the constructor or ReInitializeOltConnection and must be
 * set before these calls.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Target = "Ixnedex.Host.Messages.Version1.Persistent.MulticastLinkConfigurationUtil.Link" )]
  [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "type", Target = "Ixnedex.Host.Messages.Version1.Persistent.MulticastLinkConfigurationUtil" )]
  public partial class MulticastLinkConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<MulticastLinkConfigurationUtil>
  {

    /// <summary>
    /// Null after the parameterless constructor until ReInitializeOltConnection sets it.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;

    private Ixnedex.Host.Messages.Version1.Structures.LogLink link;
    
    private BoundedList<ushort> reqQueueSizes;

    public MulticastLinkConfigurationUtil( OltCommunicationLib.OltCommunication olt )
    {
      ReInitializeOltConnection( olt );

      this.link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
      this.reqQueueSizes = new BoundedList<ushort>();
    }

    public MulticastLinkConfigurationUtil() : this( null )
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

    public ushort ReqQueueSizesCount
    {
      get
      {
		// The cast keeps the low 16 bits, so a count above 65535 wraps.
		return (ushort)this.ReqQueueSizes.Count;
      }
    }
    
    public BoundedList<ushort> ReqQueueSizes
    {
      get
      {
        return reqQueueSizes;
      }
      set
      {
        if ( value == ReqQueueSizes )
          return;

        if ( value == null )
          throw new ArgumentNullException();

        // The new list's bounds must equal those of the list the constructor created.
        if ( value.MinimumEntries != this.reqQueueSizes.MinimumEntries || value.MaximumEntries != this.reqQueueSizes.MaximumEntries )
          throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );

        this.reqQueueSizes = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "ReqQueueSizes" ) );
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

    public GetMulticastLinkConfigurationRequest.SendResult TryGet()
    {
      GetMulticastLinkConfigurationRequest request = new GetMulticastLinkConfigurationRequest();
      // The request shares this LogLink object rather than a copy.
      request.Link = this.Link;
      GetMulticastLinkConfigurationRequest.SendResult result = request.TrySend( this.olt );
      if ( result.IsSuccess )
      {
        // SendResult has already checked that the returned Link equals the requested one, so this
        // swaps the object without changing its value.
        this.Link = result.Response.Link;
        // Adopts the response's list object. Both this list and the response's start as new
        // BoundedList<ushort>(), and neither setter allows other bounds, so the bounds check
        // passes.
        this.ReqQueueSizes = result.Response.ReqQueueSizes;
      }
      return result;
    }

    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    public SetMulticastLinkConfigurationRequest.SendResult TrySet()
    {
      SetMulticastLinkConfigurationRequest request = new SetMulticastLinkConfigurationRequest();
      request.Link = this.Link;
      // The request gets this object's list itself, not a copy.
      request.ReqQueueSizes = this.ReqQueueSizes;
      SetMulticastLinkConfigurationRequest.SendResult result = request.TrySend( this.olt );
      if ( result.IsSuccess )
      {
        // Queue sizes are not read back, so the stored list stays as it was sent.
        this.Link = result.Response.Link;
      }
      return result;
    }

    public MulticastLinkConfigurationUtil Clone()
    {
      // The clone shares the connection but gets its own copies of the Link and the list.
      MulticastLinkConfigurationUtil clone = new MulticastLinkConfigurationUtil( olt );
      clone.Link =  this.Link.Clone();
      clone.ReqQueueSizes =  this.ReqQueueSizes.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    public bool Equals( MulticastLinkConfigurationUtil other )
    {
      if( other == null )
        return false;

      return ( Link.Equals( other.Link ) && 
            ReqQueueSizes.EntriesEqual( other.ReqQueueSizes ) );
    }

    public override void Pack( System.IO.BinaryWriter writer )
    {
      this.Link.Pack( writer );

      writer.Write( this.ReqQueueSizesCount );

      for ( int i = 0; i < this.ReqQueueSizes.Count; ++i )
        writer.Write( this.ReqQueueSizes[ i ] );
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

      ushort tempReqQueueSizesCount = 0;
      try
      {
        tempReqQueueSizesCount = reader.ReadUInt16();
      }
      catch ( Exception )
      {
        throw new MessageUnpackException( "ReqQueueSizesCount" );
      }

      try
      {

        this.ReqQueueSizes.Clear();
        // Reads one ushort per entry until the count is reached; a count of 0 leaves the list
        // empty.
        while ( this.ReqQueueSizes.Count < tempReqQueueSizesCount )
        {
          ushort tempReqQueueSizes = reader.ReadUInt16();
          this.ReqQueueSizes.Add( tempReqQueueSizes );
        }
      }
      catch ( Exception )
      {
        // Any failure while reading or adding is reported as ReqQueueSizes, and the list keeps the
        // entries read before it.
        throw new MessageUnpackException( "ReqQueueSizes" );
      }
    }
  }
}
