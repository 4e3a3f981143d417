#pragma warning disable 1591, 168, 219

using System;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility for manually managing the DestinationRulesUtil message
	/// </summary>
	public class DestinationRulesUtil : PackableNotifyBase, ICloneable, IEquatable<DestinationRulesUtil>
	{
	    /// <summary>
	    /// A client-side copy of one destination's rules plus the OLT connection that Get, Add and
	    /// Delete use by default.
	    /// </summary>
	    private OltCommunicationLib.OltCommunication olt;
	    private ushort destID;
	    private OltGlobalRulesFlags flags;
	    private BoundedList<DestRulesLink> links;

		/// <summary>
		/// Utility for manually managing the DestinationRulesUtil message
		/// </summary>
		/// <param name="olt">OLT that this message will use by default</param>
		public DestinationRulesUtil( OltCommunicationLib.OltCommunication olt )
		{
		    // olt may be null here, as in the parameterless constructor. Set it with
		    // ReInitializeOltConnection before sending anything.
		    ReInitializeOltConnection( olt );
			destID = 0;
			flags = OltGlobalRulesFlags.None;
			links = new BoundedList<DestRulesLink>();
		}

		/// <summary>
		/// Utility for manually managing the DestinationRulesUtil message
		/// </summary>
		public DestinationRulesUtil() : this((OltCommunicationLib.OltCommunication)null) {}

		/// <summary>
		/// Destination ID to manage
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set 
			{ 
				if( value == DestID ) return; 
				destID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
			}
		}

		/// <summary>
		/// Global flags
		/// </summary>
		public OltGlobalRulesFlags Flags
		{
			get { return flags; }
			set 
			{ 
				if( value == Flags ) return; 
				flags = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Flags" ) );
			}
		}

		/// <summary>
		/// Number of elements in Links
		/// </summary>
		public byte LinksCount { get { return (byte)Links.Count; } }

		/// <summary>
		/// Destination link rules
		/// </summary>
		public BoundedList<DestRulesLink> Links
		{
			get { return links; }
			set
			{
				if( value == Links ) return;
				if( value == null ) throw new ArgumentNullException();
				// This is the same bounds rule as the response: a list passed in must match the
				// current minimum and maximum entries.
				if( ( ( value.MinimumEntries != links.MinimumEntries ) || ( value.MaximumEntries != links.MaximumEntries ) ) ) throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				links = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Links" ) );
			}
		}

	    /// <summary>
	    /// Reinitializes the OltConnection for this util
	    /// </summary>
	    /// <param name="olt">olt for this util</param>
	    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
	    {
	        this.olt = olt;
	    }

	    /// <summary>
	    /// Performs a GetDestinationRules using the stored olt communications and values of this util
	    /// </summary>
	    public void Get()
	    {
	        // ThrowErrorExceptions turns a failed TryGet into an exception. TryGet leaves the
	        // outcome to the caller.
	        TryGet().ThrowErrorExceptions();
	    }

	    /// <summary>
	    /// Performs a GetDestinationRules using the stored olt communications and values of this util
	    /// </summary>
	    /// <returns>sendResult for the GetDestinationRules</returns>
	    public GetDestinationRulesRequest.SendResult TryGet()
	    {
	        GetDestinationRulesRequest request = new GetDestinationRulesRequest();
	        // Only DestID is sent. Flags and Links stay as they are unless the reply succeeds.
	        request.DestID = DestID;

	        var sendResult = request.TrySend( olt );

	        if( sendResult.IsSuccess )
	        {
	            DestID = sendResult.Response.DestID;
	            Flags = sendResult.Response.Flags;
	            // Takes the response's own list instance rather than a clone, so it is shared with
	            // sendResult.Response.
	            Links = sendResult.Response.Links;
	        }

	        return sendResult;
	    }
	
		/// <summary>
		/// Performs a AddDestinationRules using the stored olt communications and values of this util
		/// </summary>
		public void Add()
		{
		    TryAdd().ThrowErrorExceptions();
		}

		/// <summary>
		/// Performs a AddDestinationRules using the stored olt communications and values of this util
		/// </summary>
		/// <returns>sendResult for the AddDestinationRules</returns>
		public AddDestinationRulesRequest.SendResult TryAdd()
		{
		    AddDestinationRulesRequest request = new AddDestinationRulesRequest();

			request.DestID = DestID;
			request.Flags = Flags;
			// The util's own list instance is handed to the request, so both refer to the same
			// list.
			request.Links = Links;

		    var sendResult = request.TrySend( olt );

		    if( sendResult.IsSuccess )
		    {
                // After a successful Add only DestID is copied back. Flags and Links keep the
                // values that were sent.
                DestID = sendResult.Response.DestID;
		    }

		    return sendResult;
		}
	
		/// <summary>
		/// Performs a DeleteDestinationRules using the stored olt communications and values of this util
		/// </summary>
		public void Delete()
		{
		    TryDelete().ThrowErrorExceptions();
		}

		/// <summary>
		/// Performs a DeleteDestinationRules using the stored olt communications and values of this util
		/// </summary>
		/// <returns>sendResult for the DeleteDestinationRules</returns>
		public DeleteDestinationRulesRequest.SendResult TryDelete()
		{
		    DeleteDestinationRulesRequest request = new DeleteDestinationRulesRequest();

			request.DestID = DestID;
			request.Flags = Flags;
			request.Links = Links;

		    var sendResult = request.TrySend( olt );

		    if( sendResult.IsSuccess )
		    {
                DestID = sendResult.Response.DestID;
		    }

		    return sendResult;
		}

		/// <summary>
		/// Deep-clones this util
		/// </summary>
		public DestinationRulesUtil Clone()
		{
			// The clone uses the same OLT connection but gets its own copy of the links.
			DestinationRulesUtil result = new DestinationRulesUtil( olt );

			result.DestID = DestID;
			result.Flags = Flags;
			result.Links = Links.Clone();

			return result;
		}

		object ICloneable.Clone() { return Clone(); }

		public bool Equals( DestinationRulesUtil other )
		{
			if( other == null ) return false;
		
			return DestID.Equals( other.DestID ) &&
			       Flags.Equals( other.Flags ) &&
			       Links.EntriesEqual( other.Links ) &&
			       true;
		}

	    public override void Pack( System.IO.BinaryWriter writer )
	    {
			// The layout is the same as GetDestinationRulesResponse, so the util can hold and
			// rebuild a packed response.
			writer.Write( DestID );
			writer.Write( (byte)Flags );
			writer.Write( LinksCount );
			for( int i = 0; i < Links.Count; i++ ) Links[ i ].Pack( writer );
	    }

	    public override void Unpack( System.IO.BinaryReader reader )
	    {
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "DestID" );
			}
			try
			{
				Flags = (OltGlobalRulesFlags)reader.ReadByte();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "Flags" );
			}
			byte linksCount = 0;
			try
			{
				linksCount = reader.ReadByte();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "LinksCount" );
			}
			try
			{
				Links.Clear();
				while( Links.Count < linksCount )
				{
					DestRulesLink item = new DestRulesLink();
					item.Unpack( reader );
					Links.Add( item );
				}
			}
			catch( MessageUnpackException ex )
			{
			    throw new MessageUnpackException( "Links", ex.FailurePath );
			}
	    }
	}
}
