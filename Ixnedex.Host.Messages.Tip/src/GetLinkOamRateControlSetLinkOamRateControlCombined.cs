/*
 * Defines message 153, which reads the OAM rate limits of one link, as a request and response
 * pair, along with the descriptor that registers them. The request carries only the link's
 * MacAddress. The response carries the link plus two one-byte rates, written in a fixed order by
 * Pack and read back in the same order by Unpack. Send hands the OLT connection a fresh response
 * to fill, and SendResult checks that the returned Link matches the one that was asked for. The
 * conversion methods and the descriptor's converters map the Get request to a Set response and the
 * Get response to a Set request, so a value that has been read can be edited and sent back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region Get Link OAM Rate Control

	public sealed class GetLinkOamRateControlRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable< GetLinkOamRateControlRequest >
	{
		#region Member Data

		/// <summary>
		/// Set by the constructor and guarded by the Link setter, so it is never null and Pack,
		/// Equals and Clone can use it without checks.
		/// </summary>
		private MacAddress link;

		#endregion

		#region Ctor

		public GetLinkOamRateControlRequest()
		{
			link = new MacAddress();
		}

		/// <summary>
		/// Chains to the parameterless constructor, then assigns through the property, so passing a
		/// null link throws ArgumentNullException.
		/// </summary>
		public GetLinkOamRateControlRequest( MacAddress link )
			: this()
		{
			Link = link;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Stores the caller's instance by reference, so later changes to that MacAddress also
		/// change this request.
		/// </summary>
		public MacAddress Link { get { return link; } set { if( value == null ) { throw new ArgumentNullException(); } link = value; } }

		/// <summary>
		/// Must stay equal to the response's ID and the descriptor's ID, which are both 153 here.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 153; } }

		#endregion

		#region Communication

		/// <summary>
		/// Passes a new empty response for the connection to fill. Wrapping the result in
		/// SendResult can throw IDFieldMismatchException if the reply names a different link.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new GetLinkOamRateControlResponse() ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new GetLinkOamRateControlResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new GetLinkOamRateControlResponse(), timeoutMs ) );
		}

		#endregion

		#region Comparison and Pack/Unpack

		/// <summary>
		/// Only Link is compared, because it is the request's only field; a null argument returns
		/// false.
		/// </summary>
		public bool Equals( GetLinkOamRateControlRequest other )
		{
			if( ReferenceEquals( other, null ) )
			{
				return false;
			}

			return Link.Equals( other.Link );
		}

		/// <summary>
		/// The request's whole wire payload is the link, which GetByteLength counts as 6 bytes.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			Link.Pack( writer );
		}

		/// <summary>
		/// Reads into the existing MacAddress in place rather than replacing it, so any holder of
		/// the same reference sees the new value.
		/// </summary>
		public override void Unpack( BinaryReader reader )
		{
			Link.Unpack( reader );
		}

		#endregion
		#region IHasByteLength Members

		/// <summary>
		/// Must match what Pack writes: 6 bytes for Link and nothing else.
		/// </summary>
		public int GetByteLength()
		{
			int total = 0;

			total += 6;	//Link

			return total;
		}

		#endregion
		
		#region ICloneable Members
		
		/// <summary>
		/// Link.Clone is used so the copy and the original do not share one MacAddress.
		/// </summary>
		public GetLinkOamRateControlRequest Clone()
		{
			GetLinkOamRateControlRequest result = new GetLinkOamRateControlRequest();
			
			result.Link = Link.Clone();
			
			return result;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion

		#region Response Conversions

		/// <summary>
		/// Copies only Link, since the Get request has no rate fields to carry over.
		/// </summary>
		public SetLinkOamRateControlResponse ToSetResponse()
		{
			SetLinkOamRateControlResponse result = new SetLinkOamRateControlResponse();
			
			result.Link = Link.Clone();
			
			return result;
		}

		#endregion
		
		/// <summary>
		/// Typed wrapper around the send outcome that rejects replies for a different link as soon
		/// as it is constructed.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// The check runs only when IsSuccess is true, so an unsuccessful send never throws
				// here.
				if( IsSuccess && !Request.Link.Equals( Response.Link ) )
				{
					throw new IDFieldMismatchException( String.Format( "ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link ) );
				}
			}

			/// <summary>
			/// Hides the base property with a cast; the cast throws if the base holds any other
			/// message type.
			/// </summary>
			public new GetLinkOamRateControlRequest Request
			{
				get
				{
					return (GetLinkOamRateControlRequest)base.Request;
				}
			}

			public new GetLinkOamRateControlResponse Response
			{
				get
				{
					return (GetLinkOamRateControlResponse)base.Response;
				}
			}
		}

	}

	public sealed class GetLinkOamRateControlResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable< GetLinkOamRateControlResponse >
	{
		#region Member Data

		private MacAddress link;
		/// <summary>
		/// Each rate is a single unsigned byte on the wire, so values range from 0 to 255.
		/// </summary>
		private byte maxRate;
		private byte minRate;

		#endregion

		#region Ctor

		public GetLinkOamRateControlResponse()
		{
			link = new MacAddress();
			maxRate = 0;
			minRate = 0;
		}

		#endregion

		#region Properties

		public MacAddress Link { get { return link; } set { if( value == null ) { throw new ArgumentNullException(); } link = value; } }

		public byte MaxRate { get { return maxRate; } set { maxRate = value; } }

		public byte MinRate { get { return minRate; } set { minRate = value; } }

		ushort IMessagePart.MessageID { get { return 153; } }

		#endregion

		#region Comparison and Pack/Unpack

		public bool Equals( GetLinkOamRateControlResponse other )
		{
			if( ReferenceEquals( other, null ) )
			{
				return false;
			}

			return Link.Equals( other.Link ) && MaxRate.Equals( other.MaxRate ) && MinRate.Equals( other.MinRate );
		}

		/// <summary>
		/// Order is Link, MaxRate, MinRate. Unpack reads in the same order, and reordering either
		/// method breaks decoding.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			Link.Pack( writer );
			writer.Write( MaxRate );
			writer.Write( MinRate );
		}

		public override void Unpack( BinaryReader reader )
		{
			Link.Unpack( reader );
			MaxRate = reader.ReadByte();
			MinRate = reader.ReadByte();
		}

		#endregion
		#region IHasByteLength Members

		/// <summary>
		/// Example: 6 for Link plus 1 for MaxRate plus 1 for MinRate gives 8 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int total = 0;

			total += 6;	//Link
			total += 1; //MaxRate
			total += 1; //MinRate

			return total;
		}

		#endregion
		
		#region ICloneable Members
		
		/// <summary>
		/// Deep-copies Link; the two byte rates are value types and are copied directly.
		/// </summary>
		public GetLinkOamRateControlResponse Clone()
		{
			GetLinkOamRateControlResponse result = new GetLinkOamRateControlResponse();
			
			result.Link = Link.Clone();
			result.MaxRate = MaxRate;
			result.MinRate = MinRate;
			
			return result;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion

		#region Request Conversions

		/// <summary>
		/// Copies all three fields, so a rate setting that has been read can be changed and sent as
		/// a Set request.
		/// </summary>
		public SetLinkOamRateControlRequest ToSetRequest()
		{
			SetLinkOamRateControlRequest result = new SetLinkOamRateControlRequest();
			
			result.Link = Link.Clone();
			result.MaxRate = MaxRate;
			result.MinRate = MinRate;
			
			return result;
		}

		#endregion

	}

	internal sealed class GetLinkOamRateControlDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof( GetLinkOamRateControlRequest ); } }

		public override Type ResponseType { get { return typeof( GetLinkOamRateControlResponse ); } }

		/// <summary>
		/// Has to agree with the IDs returned by both message classes for lookups by ID to resolve
		/// to this pair.
		/// </summary>
		public override ushort MessageID { get { return 153; } }

		public override string ShortName { get { return "GetLinkOamRateControl"; } }

		public override string LongName { get { return "Get Link OAM Rate Control"; } }

		public override string Description { get { return "Manages OAM rate for a specific link"; } }

		public override ICategory Category { get { return Categories.OnuManagement; } }

		/// <summary>
		/// The single converter turns a Get request into a Set response through the request's
		/// ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkOamRateControlRequest, SetLinkOamRateControlResponse>(
						"To Set Link OAM Rate Control Response",
						SetLinkOamRateControlResponse.MESSAGE_ID,
						new MessagePartConverter<GetLinkOamRateControlRequest, SetLinkOamRateControlResponse>( ToSetResponse ) ),
				};
			}
		}
		/// <summary>
		/// The single converter turns a Get response into a Set request through the response's
		/// ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkOamRateControlResponse, SetLinkOamRateControlRequest>(
						"To Set Link OAM Rate Control Request",
						SetLinkOamRateControlRequest.MESSAGE_ID,
						new MessagePartConverter<GetLinkOamRateControlResponse, SetLinkOamRateControlRequest>( ToSetRequest ) ),
				};
			}
		}
		
		private static SetLinkOamRateControlResponse ToSetResponse( GetLinkOamRateControlRequest source )
		{
			return source.ToSetResponse();
		}
		
		private static SetLinkOamRateControlRequest ToSetRequest( GetLinkOamRateControlResponse source )
		{
			return source.ToSetRequest();
		}
		
		/// <summary>
		/// Lists Link, MaxRate and MinRate, which are the same three returned by GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
				{ 
					new LinkIDFieldDescriptor(),  new MaxRateResponseFieldDescriptor(),  new MinRateResponseFieldDescriptor(), 
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
		}
		
		/// <summary>
		/// The request exposes only the ID field, which matches its Pack method writing only Link.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
				{ 
					new LinkIDFieldDescriptor(),  new MaxRateResponseFieldDescriptor(),  new MinRateResponseFieldDescriptor(), 
				};
		}

		#region IFieldDescriptor for Request/Response
		/// <summary>
		/// Accepts any of the four Get and Set request and response types. Types are tested in
		/// order and the first match wins; any other type throws ArgumentException.
		/// </summary>
		private class LinkIDFieldDescriptor : FieldDescriptor< MacAddress >
		{
			public override string ShortName { get { return "Link"; } }

			public override string LongName { get { return "Link"; } }

			public override string Description { get { return "Link to Get/Set OAM rate On"; } }

			public override MacAddress GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetLinkOamRateControlRequest)parent ).Link; }
				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetLinkOamRateControlResponse)parent ).Link; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetLinkOamRateControlRequest)parent ).Link; }
				if( parent != null && typeof( SetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetLinkOamRateControlResponse)parent ).Link; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Assigns through each type's Link setter, so a null value throws
			/// ArgumentNullException.
			/// </summary>
			public override void SetValue( object parent, MacAddress value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (GetLinkOamRateControlRequest)parent ).Link = value; return; }
				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (GetLinkOamRateControlResponse)parent ).Link = value; return; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (SetLinkOamRateControlRequest)parent ).Link = value; return; }
				if( parent != null && typeof( SetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (SetLinkOamRateControlResponse)parent ).Link = value; return; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
		
		/// <summary>
		/// Only the Get response and the Set request carry MaxRate. Passing a Get request or a Set
		/// response throws ArgumentException.
		/// </summary>
		private class MaxRateResponseFieldDescriptor : FieldDescriptor< byte >
		{
			public override string ShortName { get { return "MaxRate"; } }

			public override string LongName { get { return "Max Rate"; } }

			public override string Description { get { return "Maximum number of OAM frames in units of PDUs/100ms"; } }

			public override byte GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetLinkOamRateControlResponse)parent ).MaxRate; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetLinkOamRateControlRequest)parent ).MaxRate; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			public override void SetValue( object parent, byte value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (GetLinkOamRateControlResponse)parent ).MaxRate = value; return; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (SetLinkOamRateControlRequest)parent ).MaxRate = value; return; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
		
		/// <summary>
		/// Works on the same two types as MaxRate; every other parent type throws
		/// ArgumentException.
		/// </summary>
		private class MinRateResponseFieldDescriptor : FieldDescriptor< byte >
		{
			public override string ShortName { get { return "MinRate"; } }

			public override string LongName { get { return "Min Rate"; } }

			public override string Description { get { return "Number of 100ms periods between heartbeats"; } }

			public override byte GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetLinkOamRateControlResponse)parent ).MinRate; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetLinkOamRateControlRequest)parent ).MinRate; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			public override void SetValue( object parent, byte value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetLinkOamRateControlResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (GetLinkOamRateControlResponse)parent ).MinRate = value; return; }
				if( parent != null && typeof( SetLinkOamRateControlRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (SetLinkOamRateControlRequest)parent ).MinRate = value; return; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
		#endregion
	}
	#endregion
}
