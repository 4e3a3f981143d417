/*
 * Defines the set request, which carries a port label, a default priority byte, a reserved byte
 * and a bounded list of priority mappings. These are serialized in that order, with a one-byte
 * entry count just before the list. Send passes the request and a fresh
 * SetOnuPortFrameEnqueuingMapResponse to the OLT connection, and SendResult then checks on success
 * that the reply names the same port. ToGetResponse copies every field into a get response,
 * cloning the port and the list so the two messages share neither object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOnuPortFrameEnqueuingMapRequest : PackableBase, IMessageRequest, IEquatable<SetOnuPortFrameEnqueuingMapRequest>
	{
	#region Ctor
		public SetOnuPortFrameEnqueuingMapRequest()
		{
			onuPort = new PortLabel();
			defaultPri = 0;
			reserved = 0;
			tables = new BoundedList<OnuPortPriMapping>();
		}
		/// <summary>
		/// Chains to the parameterless constructor first so that Tables exists; AddRange then
		/// appends the given mappings to that empty list.
		/// </summary>
		public SetOnuPortFrameEnqueuingMapRequest( PortLabel onuPort, byte defaultPri, byte reserved, IEnumerable<OnuPortPriMapping> tables ) : this()
		{
			OnuPort = onuPort;
			DefaultPri = defaultPri;
			Reserved = reserved;
			Tables.AddRange( tables );
		}
	#endregion

	#region Properties
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if( value == null )
				{
					throw new ArgumentNullException();
				}

				onuPort = value;
			}
		}
		
		public byte DefaultPri
		{
			get { return defaultPri; }
			set { defaultPri = value; }
		}
		
		public byte Reserved
		{
			get { return reserved; }
			set { reserved = value; }
		}
		
		/// <summary>
		/// Derived from the list rather than stored. The cast keeps the low eight bits of Count so
		/// the value fits the one-byte field that Pack writes.
		/// </summary>
		public byte TablesCount
		{
			get { return (byte)Tables.Count; }
		}
		
		public BoundedList<OnuPortPriMapping> Tables
		{
			get { return tables; }
			set
			{
				if( value == null )
				{
					throw new ArgumentNullException();
				}
				// Keeps the list bounds created by the constructor fixed, because a replacement
				// list must declare the same minimum and maximum entries.
				if( value.MinimumEntries != tables.MinimumEntries || value.MaximumEntries != tables.MaximumEntries )
				{
					throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				}

				tables = value;
			}
		}
		
	#endregion

	#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get { return 198; }
		}

	#endregion

	#region IMessageRequest Members

		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new SetOnuPortFrameEnqueuingMapResponse() ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new SetOnuPortFrameEnqueuingMapResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new SetOnuPortFrameEnqueuingMapResponse(), timeoutMs ) );
		}

	#endregion

	#region SendResult
	
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Failed sends are returned unchecked. A successful reply whose port differs from the
			/// request's throws IDFieldMismatchException.
			/// </summary>
			internal SendResult( OltCommunicationLib.SendMessageResponse result ) : base( result )
			{
				if( IsSuccess )
				{
					if( !Request.OnuPort.Equals( Response.OnuPort ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort ) );
					}
					
				}
			}

			public new SetOnuPortFrameEnqueuingMapRequest Request
			{
				get { return (SetOnuPortFrameEnqueuingMapRequest)base.Request; }
			}

			public new SetOnuPortFrameEnqueuingMapResponse Response
			{
				get { return (SetOnuPortFrameEnqueuingMapResponse)base.Response; }
			}
		}
		
	#endregion

	#region PackableBase members

		public override void Pack( BinaryWriter writer )
		{
			OnuPort.Pack( writer );
			writer.Write( DefaultPri );
			writer.Write( Reserved );
			// The count byte comes before the entries so that Unpack knows how many mappings to
			// read.
			writer.Write( TablesCount );
			for( int i=0; i<Tables.Count; i++ )
			{
				Tables[i].Pack( writer );
			}
		}

		public override void Unpack( BinaryReader reader )
		{
			OnuPort.Unpack( reader );
			DefaultPri = reader.ReadByte();
			Reserved = reader.ReadByte();
			byte tablesCount = reader.ReadByte();

			// Clearing first means a reused request holds only what was read. With a count of 0
			// the loop does not run and Tables stays empty; with 2, two mappings are read and
			// added in wire order.
			Tables.Clear();
			while( Tables.Count < tablesCount )
			{
				OnuPortPriMapping item = new OnuPortPriMapping();
				item.Unpack( reader );
				Tables.Add( item );
			}
		}

	#endregion

	#region IHasByteLength members

		/// <summary>
		/// Three one-byte fields (priority, reserved, count) sit between the port and the entries.
		/// For a port of P bytes and two mappings of M bytes each, the total is P + 3 + 2M.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			
			length += OnuPort.GetByteLength();
			length += 1;
			length += 1;
			length += 1;
			for( int i=0; i<Tables.Count; i++ )
			{
				length += Tables[i].GetByteLength();
			}
			
			return length;
		}

	#endregion

	#region IEquatable<SetOnuPortFrameEnqueuingMapRequest> members
	
		public bool Equals( SetOnuPortFrameEnqueuingMapRequest other )
		{
			if( other == null )
			{
				return false;
			}
			
			// Tables are compared entry by entry with EntriesEqual. TablesCount needs no check
			// because it follows from the list.
			if( OnuPort.Equals( other.OnuPort ) && DefaultPri.Equals( other.DefaultPri ) && Reserved.Equals( other.Reserved ) && Tables.EntriesEqual( other.Tables ) )
			{
				return true;
			}

			return false;
		}
	#endregion

	#region ICloneable members

		public SetOnuPortFrameEnqueuingMapRequest Clone()
		{
			SetOnuPortFrameEnqueuingMapRequest clone = new SetOnuPortFrameEnqueuingMapRequest();
			clone.OnuPort = this.OnuPort.Clone();
			clone.DefaultPri = this.DefaultPri;
			clone.Reserved = this.Reserved;
			// Assigning through the Tables setter means the cloned list must keep the same entry
			// bounds as this one.
			clone.Tables = this.Tables.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

	#endregion
	#region Conversion

		public GetOnuPortFrameEnqueuingMapResponse ToGetResponse()
		{
			GetOnuPortFrameEnqueuingMapResponse getResponse = new GetOnuPortFrameEnqueuingMapResponse();

			getResponse.OnuPort = OnuPort.Clone();
			getResponse.DefaultPri = DefaultPri;
			getResponse.Reserved = Reserved;
			getResponse.Tables = Tables.Clone();
			return getResponse;
		}
		#endregion
		
	#region Private data

		private PortLabel onuPort;
		private byte defaultPri;
		private byte reserved;
		private BoundedList<OnuPortPriMapping> tables;

	#endregion
	}
	
}
