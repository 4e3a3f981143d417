using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Add OLT Static Bridging Entry 
	///-------------------------- 
	/// This message adds a static entry to the OLT static bridging table. An invalid entry expiry for the target link or target broadcast 
	/// link of the new entry will cause the OLT to return an error denoted by the Last Command Result. The OLT will also accept programming 
	/// of the bridging table by the export function. This function allows the host to flush the table and load a new one. Currently the system 
	/// supports 211 entries statically. All static entries are exported and the host application simply adds the entry to the end of an 
	/// OLT Defines table. A message can be issued to export the Figura to capture the new table set. 
	/// 
	/// Request 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |     Link      |     Link      |     Link      | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |  Target Mac   |  Target Mac   |  Target Mac   | 2 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Mac   |  Target Mac   |  Target Mac   |  Target Mac   | 3 
	///+---------------+---------------+---------------+---------------+ 
	/// 
	/// Response 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |     Link      |     Link      |     Link      | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |
	///+---------------+ 
	/// 
	/// </summary>
	public sealed class AddOltStaticBridgingEntryRequest : PackableBase, IMessageRequest, IEquatable<AddOltStaticBridgingEntryRequest>
	{
		/// <summary>
		/// Both addresses are always non-null: the constructor creates them and the setters throw
		/// on null.
		/// </summary>
		private MacAddress link;
		private MacAddress targetMac;
		public AddOltStaticBridgingEntryRequest()
		{
			this.link = new MacAddress();
			this.targetMac = new MacAddress();
		}
		/// <summary>
		/// Calls the parameterless constructor first, then assigns through the setters so null
		/// arguments throw.
		/// </summary>
		public AddOltStaticBridgingEntryRequest(MacAddress link, MacAddress targetMac) : this()
		{
			this.Link = link;
			this.TargetMac = targetMac;
		}
		public MacAddress Link
		{
			get
			{
				return this.link;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.link = value;
			}
		}
		public MacAddress TargetMac
		{
			get
			{
				return this.targetMac;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.targetMac = value;
			}
		}
		/// <summary>
		/// ID 37 is shared with AddOltStaticBridgingEntryResponse so the reply is matched to this
		/// request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 37;
			}
		}
		/// <summary>
		/// Supplies an empty response for the reply to be read into; SendResult then checks that
		/// the reply echoes Link.
		/// </summary>
		public AddOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt)
		{
			return new AddOltStaticBridgingEntryRequest.SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse()));
		}
		public AddOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new AddOltStaticBridgingEntryRequest.SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeout));
		}
		public AddOltStaticBridgingEntryRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new AddOltStaticBridgingEntryRequest.SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeoutMs));
		}
		/// <summary>
		/// Value equality over Link and TargetMac; null gives false.
		/// </summary>
		public bool Equals(AddOltStaticBridgingEntryRequest other)
		{
			return !(other == null) && this.Link.Equals(other.Link) && this.TargetMac.Equals(other.TargetMac);
		}
		/// <summary>
		/// Link is written before TargetMac, six bytes each, as the request diagram shows.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Link.Pack(writer);
			this.TargetMac.Pack(writer);
		}
		/// <summary>
		/// Must read in the same order Pack writes, filling the existing address objects.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.Link.Unpack(reader);
			this.TargetMac.Unpack(reader);
		}
		/// <summary>
		/// Two MAC addresses: 6 + 6 = 12 bytes, the three 32-bit rows of the request layout.
		/// </summary>
		public int GetByteLength()
		{
			int num = 0;
			num += 6;
			return num + 6;
		}
		/// <summary>
		/// Deep copy, so the clone never shares a MacAddress with the original.
		/// </summary>
		public AddOltStaticBridgingEntryRequest Clone()
		{
			return new AddOltStaticBridgingEntryRequest
			{
				Link = this.Link.Clone(),
				TargetMac = this.TargetMac.Clone()
			};
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// The delete request takes the same Link and TargetMac pair, cloned, naming the entry that
		/// this request adds.
		/// </summary>
		public DeleteOltStaticBridgingEntryRequest ToDeleteRequest()
		{
			return new DeleteOltStaticBridgingEntryRequest
			{
				Link = this.Link.Clone(),
				TargetMac = this.TargetMac.Clone()
			};
		}
		/// <summary>
		/// Usual result of sending a command message and getting/not getting the expected message back.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success the reply's Link must equal the request's Link, otherwise
			/// IDFieldMismatchException is thrown.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (base.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
				}
			}
			public AddOltStaticBridgingEntryRequest Request
			{
				get
				{
					return (AddOltStaticBridgingEntryRequest)base.Request;
				}
			}
			public AddOltStaticBridgingEntryResponse Response
			{
				get
				{
					return (AddOltStaticBridgingEntryResponse)base.Response;
				}
			}
		}
	}
}
