/*
 * Defines message 260 as a request that names one OLT link, a response that returns that link with
 * a list of ushort queue sizes, and descriptors that expose both to the message framework. Each
 * base class holds the fields and their binary layout. The derived request adds the message ID,
 * the send paths and conversion to a set response. The derived response adds cloning and
 * conversion to a set request. On the wire the request is the packed Link alone, and the response
 * is the Link, a ushort count, then that many ushort entries.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  public partial class GetMulticastLinkConfigurationRequestBase : PackableNotifyBase, IEquatable<GetMulticastLinkConfigurationRequestBase>
  {

    /// <summary>
    /// Never null: the constructor fills it and the Link setter rejects null, so Pack, Equals and
    /// Unpack can use it directly.
    /// </summary>
    private LogLink link;

    public GetMulticastLinkConfigurationRequestBase()
    {
      this.link = new LogLink();
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
    public GetMulticastLinkConfigurationRequestBase( LogLink link ) : this()
    {
      this.Link = link;
    }


    #region Properties


    // Target OLT link
    public LogLink Link
    {
      get
      {
        return link;
      }
      set
      {
        // An assignment equal to the current value by == returns here without raising
        // PropertyChanged; null is only tested after this, and is rejected.
        if ( value == Link )
          return;

        if ( value == null )
          throw new ArgumentNullException();

        link = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "Link" ) );
      }
    }

    #endregion

    #region IEquatable
    public bool Equals( GetMulticastLinkConfigurationRequestBase other )
    {
      if( other == null )
        return false;

      // Equality covers only the Link, the request's one field.
      return ( Link.Equals( other.Link ) );
    }
    #endregion

    #region Packing

    public override void Pack( System.IO.BinaryWriter writer )
    {
      this.Link.Pack( writer );
    }

    public override void Unpack( System.IO.BinaryReader reader )
    {
      try
      {
          // Fills the existing LogLink in place rather than creating a new one, so any holder of
          // that same object sees the unpacked values.
          this.Link.Unpack( reader );
      }
      catch ( MessageUnpackException ex )
      {
        // Only MessageUnpackException is caught; it is rethrown with "Link" and the inner failure
        // path, so the error names the field that failed. Other exceptions from Link.Unpack pass
        // through unchanged.
        throw new MessageUnpackException( "Link", ex.FailurePath );
      }

    }

    public virtual int GetByteLength()
    {
      int retval = 0;
      
      // Counts a fixed 10 bytes for the Link, the only field Pack writes; the derived request adds
      // nothing to this.
      retval += 10;
      
      return retval;
    }

    #endregion

  }

  public partial class GetMulticastLinkConfigurationRequest : GetMulticastLinkConfigurationRequestBase, IMessageRequest, IEquatable<GetMulticastLinkConfigurationRequest>
  {

    public GetMulticastLinkConfigurationRequest() : base()
    {
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
    public GetMulticastLinkConfigurationRequest( LogLink link ) : this()
    {
      this.Link = link;
    }

    #region IMessageRequest
    /// <summary>
    /// Same ID as the response and the descriptor, which ties the three together.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
      {
        return 260;
      }
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult TrySend( OltCommunicationLib.OltCommunication olt )
    {
      // Hands olt.Send this request and a new, empty response object. Building the SendResult can
      // itself throw on a Link mismatch, so TrySend does not avoid every exception.
      return new SendResult( olt.Send( this, new GetMulticastLinkConfigurationResponse() ) );
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult Send( OltCommunicationLib.OltCommunication olt )
    {
      // Send differs from TrySend only here: error results are turned into exceptions instead of
      // being left in the returned result.
      SendResult result = TrySend( olt );
      result.ThrowErrorExceptions();
      return result;
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult TrySend( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
    {
      // The TimeSpan and int overloads only forward the timeout to olt.Send and otherwise behave
      // like the plain form.
      return new SendResult( olt.Send( this, new GetMulticastLinkConfigurationResponse(), timeout ) );
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
    {
      SendResult result = TrySend( olt, timeout );
      result.ThrowErrorExceptions();
      return result;
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult TrySend( OltCommunicationLib.OltCommunication olt, int timeoutMs )
    {
      return new SendResult( olt.Send( this, new GetMulticastLinkConfigurationResponse(), timeoutMs ) );
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
    public SendResult Send( OltCommunicationLib.OltCommunication olt, int timeoutMs )
    {
      SendResult result = TrySend( olt, timeoutMs );
      result.ThrowErrorExceptions();
      return result;
    }

    #endregion

    /// <summary>
    /// Hides the base Equals rather than overriding it, so which method runs depends on the static
    /// type; both end in the same Link comparison.
    /// </summary>
    public new bool Equals( GetMulticastLinkConfigurationRequest other )
    {
      if( other == null )
        return false;

      return base.Equals( other );
    }

    #region Packing

    public override void Pack( System.IO.BinaryWriter writer )
    {
      base.Pack( writer );
    }

    public override void Unpack( System.IO.BinaryReader reader )
    {
      base.Unpack( reader );

    }

    public override int GetByteLength()
    {
      int retval = base.GetByteLength();

      return retval;
    }

    #endregion

    public GetMulticastLinkConfigurationRequest Clone()
    {
      // Link is cloned so the copy does not share the original LogLink object.
      GetMulticastLinkConfigurationRequest clone = new GetMulticastLinkConfigurationRequest();
      clone.Link =  this.Link.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    #region Update Methods

    [SuppressMessage( "Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This method is not idempotent." )]
    public SetMulticastLinkConfigurationResponse ToSetResponse()
    {
      // Builds the set response for message 261 from this request, carrying a copy of the Link;
      // the descriptor's request converter calls this.
      SetMulticastLinkConfigurationResponse response = new SetMulticastLinkConfigurationResponse();
      response.Link = this.Link.Clone();
      return response;
    }

    #endregion

    #region SendResult
    public partial class SendResult : SendMessageResponse
    {
      internal SendResult( SendMessageResponse result ) : base( result )
      {
        // A successful reply must echo the requested Link, or the constructor throws
        // IDFieldMismatchException. A failed send skips this check.
        if ( IsSuccess && !Request.Link.Equals( Response.Link ) )
          throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException( string.Format( "ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link ) );
      }
      
      /// <summary>
      /// The cast relies on the three TrySend overloads, the only shown callers of the internal
      /// constructor, passing a request of this type and a GetMulticastLinkConfigurationResponse.
      /// </summary>
      public new GetMulticastLinkConfigurationRequest Request
      {
        get
        {
          return (GetMulticastLinkConfigurationRequest)base.Request;
        }
      }
      
      public new GetMulticastLinkConfigurationResponse Response
      {
        get
        {
          return (GetMulticastLinkConfigurationResponse)base.Response;
        }
      }
    }
    #endregion

  }
  
  
  
  public partial class GetMulticastLinkConfigurationResponseBase : PackableNotifyBase, IEquatable<GetMulticastLinkConfigurationResponseBase>
  {

    private LogLink link;
    
    /// <summary>
    /// Its MinimumEntries and MaximumEntries, set when the constructor creates it, stay fixed
    /// because the ReqQueueSizes setter accepts only a list with the same bounds.
    /// </summary>
    private BoundedList<ushort> reqQueueSizes;

    public GetMulticastLinkConfigurationResponseBase()
    {
      this.link = new LogLink();
      this.reqQueueSizes = new BoundedList<ushort>();
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1" )]
    public GetMulticastLinkConfigurationResponseBase( LogLink link, IEnumerable<ushort> reqQueueSizes ) : this()
    {
      this.Link = link;
      // Copies the entries into the list made by this(), keeping its bounds, rather than adopting
      // the caller's collection.
      this.ReqQueueSizes.AddRange( reqQueueSizes );
    }

    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
    public GetMulticastLinkConfigurationResponseBase( LogLink link, params ushort[] reqQueueSizes ) : this()
    {
      this.Link = link;
      this.ReqQueueSizes.AddRange( reqQueueSizes );
    }


    #region Properties


    // Target OLT link
    public LogLink Link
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
        // Derived from the list and not stored. The cast keeps the low 16 bits, so 65536 entries
        // would report 0.
        return (ushort)this.ReqQueueSizes.Count;
      }
    }
    
    // Required queue sizes for link
    public BoundedList<ushort> ReqQueueSizes
    {
      get
      {
        return reqQueueSizes;
      }
      set
      {
        // An assignment equal to the current list by == returns before the checks and raises no
        // event.
        if ( value == ReqQueueSizes )
          return;

        if ( value == null )
          throw new ArgumentNullException();

        // A replacement list must have bounds identical to the current one, so a list from
        // elsewhere has to be built with the same limits.
        if ( value.MinimumEntries != this.reqQueueSizes.MinimumEntries || value.MaximumEntries != this.reqQueueSizes.MaximumEntries )
          throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );

        this.reqQueueSizes = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "ReqQueueSizes" ) );
      }
    }

    #endregion

    #region IEquatable
    public bool Equals( GetMulticastLinkConfigurationResponseBase other )
    {
      if( other == null )
        return false;

      // Lists are compared entry by entry through EntriesEqual, so two distinct list objects
      // holding the same values count as equal.
      return ( Link.Equals( other.Link ) && 
            ReqQueueSizes.EntriesEqual( other.ReqQueueSizes ) );
    }
    #endregion

    #region Packing

    public override void Pack( System.IO.BinaryWriter writer )
    {
      this.Link.Pack( writer );

      // The count goes first so Unpack knows how many entries follow. For example, entries {4, 8}
      // pack as the Link, then 2, then 4 and 8.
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
        // A failed read here, such as the stream ending, is reported as ReqQueueSizesCount.
        tempReqQueueSizesCount = reader.ReadUInt16();
      }
      catch ( Exception )
      {
        throw new MessageUnpackException( "ReqQueueSizesCount" );
      }

      try
      {

        // Cleared first so the list holds only what is read. If reading fails partway, the list
        // keeps the entries read so far and Link already holds the new value.
        this.ReqQueueSizes.Clear();
        // Loops on the list's own count, reading one ushort per entry; a count of 0 reads nothing
        // and leaves the list empty.
        while ( this.ReqQueueSizes.Count < tempReqQueueSizesCount )
        {
          ushort tempReqQueueSizes = reader.ReadUInt16();
          this.ReqQueueSizes.Add( tempReqQueueSizes );
        }
      }
      catch ( Exception )
      {
        // Any exception while reading or adding an entry is reported as ReqQueueSizes, with no
        // inner failure path.
        throw new MessageUnpackException( "ReqQueueSizes" );
      }
    }

    public virtual int GetByteLength()
    {
      int retval = 0;
      
      retval += 10;
      
      retval += 2;

      // Adds two bytes per entry. For example, three entries give 10 + 2 + 6 = 18.
      retval += ( 2 * this.ReqQueueSizes.Count );
      
      return retval;
    }

    #endregion

  }

  public partial class GetMulticastLinkConfigurationResponse : GetMulticastLinkConfigurationResponseBase, IMessageResponse, IEquatable<GetMulticastLinkConfigurationResponse>
  {

    public GetMulticastLinkConfigurationResponse() : base()
    {
    }

    #region IMessageResponse
    /// <summary>
    /// Matches the request's ID 260, so both parts belong to one message.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
      {
        return 260;
      }
    }
    #endregion

    public new bool Equals( GetMulticastLinkConfigurationResponse other )
    {
      if( other == null )
        return false;

      return base.Equals( other );
    }

    #region Packing

    public override void Pack( System.IO.BinaryWriter writer )
    {
      base.Pack( writer );
    }

    public override void Unpack( System.IO.BinaryReader reader )
    {
      base.Unpack( reader );

    }

    public override int GetByteLength()
    {
      int retval = base.GetByteLength();

      return retval;
    }

    #endregion

    public GetMulticastLinkConfigurationResponse Clone()
    {
      GetMulticastLinkConfigurationResponse clone = new GetMulticastLinkConfigurationResponse();
      clone.Link =  this.Link.Clone();
      // Clones both the Link and the list. The setter accepts the cloned list only if its bounds
      // equal those of the new instance's list.
      clone.ReqQueueSizes =  this.ReqQueueSizes.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    #region Update Methods

    [SuppressMessage( "Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This method is not idempotent." )]
    public SetMulticastLinkConfigurationRequest ToSetRequest()
    {
      // Builds the set request for message 261 from this response, cloning the Link and queue
      // sizes so later edits do not leak between the two objects; the descriptor's response
      // converter calls this.
      SetMulticastLinkConfigurationRequest response = new SetMulticastLinkConfigurationRequest();
      response.Link = this.Link.Clone();
      response.ReqQueueSizes = this.ReqQueueSizes.Clone();
      return response;
    }

    #endregion
  }
  
  internal class GetMulticastLinkConfigurationDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Registers the request and response types under ID 260, with a name, display name,
    /// description and category.
    /// </summary>
    public GetMulticastLinkConfigurationDescriptor() : base( typeof( GetMulticastLinkConfigurationRequest ), typeof( GetMulticastLinkConfigurationResponse ), 260, "GetMulticastLinkConfiguration", "Get Multicast Link Configuration", "Control the allocation of multicast links", Categories.OltManagement )
    {
    }
    
    #region Updates

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Lets a Get request be turned into a message 261 set response through ToSetResponse.
        return new IMessageConverter[] { 
          new MessageConverter<GetMulticastLinkConfigurationRequest, SetMulticastLinkConfigurationResponse>( "Set Multicast Link Configuration Response", 261, new MessagePartConverter<GetMulticastLinkConfigurationRequest, SetMulticastLinkConfigurationResponse>( ToSetResponse ) )
        };
      }
    }

    static SetMulticastLinkConfigurationResponse ToSetResponse( GetMulticastLinkConfigurationRequest source )
    {
      return source.ToSetResponse();
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // Lets a Get response be turned into a message 261 set request, so a configuration that
        // was read can be written back.
        return new IMessageConverter[] { 
          new MessageConverter<GetMulticastLinkConfigurationResponse, SetMulticastLinkConfigurationRequest>( "Set Multicast Link Configuration Request", 261, new MessagePartConverter<GetMulticastLinkConfigurationResponse, SetMulticastLinkConfigurationRequest>( ToSetRequest ) )
        };
      }
    }

    static SetMulticastLinkConfigurationRequest ToSetRequest( GetMulticastLinkConfigurationResponse source )
    {
      return source.ToSetRequest();
    }

    #endregion

    #region Fields
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Lists all three fields in the order the response packs them.
      return new IFieldDescriptor[] { 
        new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor(),
        new GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor(),
        new GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor(),
      };
    }
    
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // Link is the only ID field, the same field SendResult checks for a match.
      return new IFieldDescriptor[] { 
        new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor(),
      };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      // The request carries only the Link.
      return new IFieldDescriptor[] { 
        new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor(),
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] { 
        new GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor(),
        new GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor(),
        new GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor(),
      };
    }

    #endregion
  }

  #region Fields
  /// <summary>
  /// Serves both the request and the response base, since each holds a Link.
  /// </summary>
  internal class GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetMulticastLinkConfigurationRequestBase, GetMulticastLinkConfigurationResponseBase>
  {
    public GetMulticastLinkConfiguration_IDField_LinkFieldDescriptor() : base( "Link", "Link", "Target OLT link" )
    {
    }

    public override LogLink GetValue( GetMulticastLinkConfigurationRequestBase parent )
    {
      return (LogLink)parent.Link;
    }

    public override void SetValue( GetMulticastLinkConfigurationRequestBase parent, LogLink value )
    {
      parent.Link = value;
    }

    public override LogLink GetValue( GetMulticastLinkConfigurationResponseBase parent )
    {
      return (LogLink)parent.Link;
    }

    public override void SetValue( GetMulticastLinkConfigurationResponseBase parent, LogLink value )
    {
      parent.Link = value;
    }

  }

  internal class GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor : FieldDescriptor<ushort, GetMulticastLinkConfigurationResponseBase>
  {
    public GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor() : base( "ReqQueueSizesCount", "Req Queue Sizes Count", "Number of elements in Req Queue Sizes" )
    {
    }

    /// <summary>
    /// Read-only because the count comes from ReqQueueSizes; it changes only when the list changes.
    /// </summary>
    public override Boolean CanSetValue
    {
      get 
      {
        return false;
      }
    }
    
    public override ushort GetValue( GetMulticastLinkConfigurationResponseBase parent )
    {
      return parent.ReqQueueSizesCount;
    }
  }

  internal class GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor : FieldDescriptor<BoundedList<ushort>, GetMulticastLinkConfigurationResponseBase>
  {
    public GetMulticastLinkConfiguration_Response_ReqQueueSizesFieldDescriptor() : base( "ReqQueueSizes", "Req Queue Sizes", "Required queue sizes for link" )
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      // Ties the list to its count descriptor; every other argument is null.
      return new ListFieldInfo<ushort>( null, null, new GetMulticastLinkConfiguration_Response_ReqQueueSizesCountFieldDescriptor(), null );
    }

    public override BoundedList<ushort> GetValue( GetMulticastLinkConfigurationResponseBase parent )
    {
      return parent.ReqQueueSizes;
    }

    public override void SetValue( GetMulticastLinkConfigurationResponseBase parent, BoundedList<ushort> value )
    {
      parent.ReqQueueSizes = value;
    }

  }
  #endregion

}
