/*
 * Holds the reply to message 0x0027: the link that was queried and the MAC addresses returned for
 * it, and converts that reply to and from binary. Pack writes the link, then a 16-bit entry count,
 * then each address; Unpack reads in the same order and uses the count to decide how many
 * addresses to read. GetByteLength predicts the packed size from that layout. The descriptor
 * classes register the request and response under one ID, with Link as the shared ID field and the
 * count and list as response-only fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework.InternalConverters;
namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get OLT Static Bridging Entries<br />
	/// Message ID: 0x0027<br />
	/// </summary>
	/// <remarks>
	/// Get OLT static bridging entries for link
	/// </remarks>
	public class GetOltStaticBridgingEntriesResponse: PackableNotifyBase, IMessageResponse, IEquatable<GetOltStaticBridgingEntriesResponse>
	{
		private LogLink link;
		private BoundedList<MacAddress> staticMacs;
		
		/// <summary>
		/// Creates an instance of a GetOltStaticBridgingEntriesResponse value.
		/// </summary>
		public GetOltStaticBridgingEntriesResponse()
		{
			link = new LogLink();
			staticMacs = new BoundedList<MacAddress>();
		}
		
		/// <summary>
		/// Link to get entries for<br />
		/// Type: LogLink<br />
		/// </summary>
		public LogLink Link
		{
			get { return link; }
			set
			{
				// Returns before the null check when the value compares equal to the current link
				// under ==, so that assignment raises no PropertyChanged event.
				if(value == Link) return;
				if(value == null) throw new ArgumentNullException();
				
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		/// <summary>
		/// Number of elements in StaticMacs<br />
		/// Type: UInt16<br />
		/// </summary>
		public UInt16 StaticMacsCount
		{
			// Derived from the list length rather than stored, so the packed count always comes
			// from the same list that Pack writes.
			get { return (UInt16)StaticMacs.Count; }
		}
		
		/// <summary>
		/// Authoritative entries for link<br />
		/// Type: <see cref="Utilities.MacAddress"/>[]<br />
		/// </summary>
		public BoundedList<MacAddress> StaticMacs
		{
			get { return staticMacs; }
			set
			{
				if(value == StaticMacs) return;
				if(value == null) throw new ArgumentNullException();
				// A replacement list must carry the same MinimumEntries and MaximumEntries as the
				// current one, so every list assigned here keeps the bounds the constructor's
				// default list started with.
				if(value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				staticMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
			}
		}
		
		UInt16 IMessagePart.MessageID { get { return 0x0027; } }
		
		/// <summary>
		/// Determines if two instances of GetOltStaticBridgingEntriesResponse are equal.
		/// </summary>
		public bool Equals(GetOltStaticBridgingEntriesResponse other)
		{
			if((object)other == null) return false;
			
			// Lists are compared with EntriesEqual, so two responses with matching link and
			// addresses are equal even when they hold different list instances.
			return (
				Link.Equals(other.Link)  &&
				StaticMacs.EntriesEqual(other.StaticMacs)
			);
		}

		/// <summary>
		/// Serializes the GetOltStaticBridgingEntriesResponse to a BinaryWriter
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			// The count goes between the link and the addresses so that Unpack knows how many
			// six-byte entries follow.
			writer.Write(StaticMacsCount);
			for(int i = 0; i < StaticMacs.Count; i++)
				StaticMacs[i].Pack(writer);
		}
		
		/// <summary>
		/// Deserializes the GetOltStaticBridgingEntriesResponse from a BinaryReader
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch(MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
			UInt16 _staticMacsCount = 0;
			// A stream that ends before the two count bytes is reported as a StaticMacsCount
			// failure, with no inner failure path kept.
			try { _staticMacsCount = reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("StaticMacsCount"); }
			try
			{
				// Clearing first drops any entries from an earlier Unpack; if reading fails
				// partway, the entries read so far stay in the list and the error names
				// StaticMacs.
				StaticMacs.Clear();
				while(StaticMacs.Count < _staticMacsCount)
				{
					MacAddress element = new MacAddress();
					element.Unpack(reader);
					StaticMacs.Add(element);
				}
			}
			catch(Exception) { throw new MessageUnpackException("StaticMacs"); }
		}
		
		/// <summary>
		/// Gets the exact size of the byte data from a call to Pack().
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// Worked size: with 3 addresses the total is 10 + 2 + 6 × 3 = 30 bytes.
			length += 10; // LogLink Link
			length += 2; // UInt16 StaticMacsCount
			length += 6 * StaticMacs.Count; // MacAddress[] StaticMacs
			
			return length;
		}

		/// <summary>
		/// Crates a deep copy of an existing GetOltStaticBridgingEntriesResponse
		/// </summary>
		public GetOltStaticBridgingEntriesResponse Clone()
		{
			var result = new GetOltStaticBridgingEntriesResponse();
			result.Link = Link.Clone();
			// Assigned through the property, so the cloned list must pass the bounds check against
			// the new instance's default list.
			result.StaticMacs = StaticMacs.Clone();
			return result;
		}
		
		Object ICloneable.Clone() { return Clone(); }
	}
	
	
	
	/// <summary>
	/// Ties the request and response types to message ID 0x0027 with its name, titles and category,
	/// and says which fields make up the ID, the request and the response.
	/// </summary>
	internal class GetOltStaticBridgingEntriesDescriptor: MessageDescriptor
	{
		public GetOltStaticBridgingEntriesDescriptor() : base(
			typeof(GetOltStaticBridgingEntriesRequest),
			typeof(GetOltStaticBridgingEntriesResponse),
			0x0027, "GetOltStaticBridgingEntries",
			"Get OLT Static Bridging Entries",
			"Get OLT static bridging entries for link",
			Categories.Classification
		)
		{
		}
		
		
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
			
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Link is the only ID field; the request's SendResult throws IDFieldMismatchException when
		/// a successful response carries a different link than the request sent.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor(),
			};
		}
	}
	
	/// <summary>
	/// Serves both message types, so the same Link field can be read from or written to either a
	/// request or a response.
	/// </summary>
	internal class GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor: FieldDescriptor<LogLink, GetOltStaticBridgingEntriesRequest,GetOltStaticBridgingEntriesResponse>
	{
		public GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor() : base(
			"Link", "Link", "Link to get entries for"
		)
		{
		}
		
		public override LogLink GetValue(GetOltStaticBridgingEntriesRequest parent)
		{
			return parent.Link;
		}
		
		public override void SetValue(GetOltStaticBridgingEntriesRequest parent, LogLink value)
		{
			parent.Link = value;
		}
		
		public override LogLink GetValue(GetOltStaticBridgingEntriesResponse parent)
		{
			return parent.Link;
		}
		
		public override void SetValue(GetOltStaticBridgingEntriesResponse parent, LogLink value)
		{
			parent.Link = value;
		}
	}
	
	
	
	internal class GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor: FieldDescriptor<UInt16, GetOltStaticBridgingEntriesResponse>
	{
		public GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor() : base(
			"StaticMacsCount", "Static Macs Count", "Number of elements in Static Macs"
		)
		{
		}
		
		/// <summary>
		/// Reported as not settable because the count is computed from the list; changing it means
		/// changing StaticMacs.
		/// </summary>
		public override bool CanSetValue { get { return false; } }

		public override UInt16 GetValue(GetOltStaticBridgingEntriesResponse parent)
		{
			return parent.StaticMacsCount;
		}
	}
}
