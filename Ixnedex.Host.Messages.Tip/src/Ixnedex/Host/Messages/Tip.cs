using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages
{
	namespace Tip
	{
		#region Messages
		
		#region DeleteDestinationStaticEntryRequest
		/// <summary>
		/// A request for DeleteDestinationStaticEntry.
		/// </summary>
		public sealed class DeleteDestinationStaticEntryRequest
			: PackableBase, // Allows packing to byte arrays and unpacking from them
				IMessageRequest, // Indicates that this type is a request
				IEquatable<DeleteDestinationStaticEntryRequest>, // Allows direct equality comparison
				ICloneable // Allows object to be deep-cloned
		{
			#region Properties
			private UInt16 destID;
			/// <summary>
			/// Destination ID
			/// </summary>
			public UInt16 DestID { get { return destID; } set { destID = value; } }
			private MacAddress mac;
			/// <summary>
			/// Learned MAC address
			/// </summary>
			public MacAddress Mac
			{
				get { return mac; }
				set
				{
					// Mac must never be null, because Pack, Equals, Clone and ToAddRequest all
					// dereference it without a check.
					if (value == null)
						throw new System.ArgumentNullException();
					mac = value;
				}
			}
			#endregion

			#region IMessagePart members
			/// <summary>
			/// Request and response share message ID 468; the descriptor must report the same
			/// number.
			/// </summary>
			UInt16 IMessagePart.MessageID { get { return 468; } }
			#endregion

			#region Send methods
			/// <summary>
			/// Sends this request synchronously with the wait-indefinitely semantics of OltCommunication.Send(IMessageRequest, IMessageResponse)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt)
			{ return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse())); }
			/// <summary>
			/// Sends this request synchronously with the wait-up-to-timeout semantics of OltCommunication.Send(IMessageRequest, IMessageResponse, TimeSpan)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt, TimeSpan timeout)
			{ return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse(), timeout)); }
			///<summary>
			/// Sends this request synchronously with the wait-up-to-timeout semantics of OltCommunication.Send(IMessageRequest, IMessageResponse, int)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <param name="timeoutMs">Timeout in milliseconds.</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt, int timeoutMs)
			{ return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse(), timeoutMs)); }
			/// <summary>
			/// Type for DeleteDestinationStaticEntryRequest.Send return values. Contains info about the send that was performed.
			/// </summary>
			public sealed class SendResult : SendMessageResponse
			{
				internal SendResult(SendMessageResponse result)
					: base(result)
				{
					// DestID is the message's ID field; a successful response echoing a different
					// DestID is rejected here with IDFieldMismatchException instead of being
					// returned to the caller.
					if (IsSuccess)
					{
						if (!Request.DestID.Equals(Response.DestID))
							throw new IDFieldMismatchException(string.Format(
								"ID field mismatch! DestID value was {0}, is now {1}",
									Request.DestID, Response.DestID));
					}
				}

				/// <summary>
				/// The request originally sent.
				/// </summary>
				new public DeleteDestinationStaticEntryRequest Request
				{ get { return (DeleteDestinationStaticEntryRequest)base.Request; } }
				
				/// <summary>
				/// The response returned by the OLT-CCMTS.
				/// </summary>
				new public DeleteDestinationStaticEntryResponse Response
				{ get { return (DeleteDestinationStaticEntryResponse)base.Response; } }
			}
			#endregion

			#region Constructors
			/// <summary>
			/// Creates a DeleteDestinationStaticEntryRequest instance initialized with default field values.
			/// </summary>
			public DeleteDestinationStaticEntryRequest()
				: base()
			{
				destID = 0;
				// Starts with a non-null MAC so the setter's non-null rule already holds for a
				// default instance.
				mac = new MacAddress();
			}
			/// <summary>
			/// Creates a DeleteDestinationStaticEntryRequest instance initialized with the specified values.
			/// </summary>
			public DeleteDestinationStaticEntryRequest(UInt16 destID, MacAddress mac)
				: this()
			{
				this.DestID = destID;
				// Assigned through the property so a null MAC passed to this constructor throws
				// ArgumentNullException.
				this.Mac = mac;
			}
			#endregion

			#region IEquatable<DeleteDestinationStaticEntryRequest> members
			/// <summary>
			/// Gets whether this instance is equal to another DeleteDestinationStaticEntryRequest instance.
			/// </summary>
			/// <param name="other">Instance to compare to</param>
			/// <returns>Whether instances are equal</returns>
			public Boolean Equals(DeleteDestinationStaticEntryRequest other)
			{
				if (other == null)
					return false;

				// Two requests are equal when both DestID and MAC match.
				return
					DestID.Equals(other.DestID)
					&& Mac.Equals(other.Mac);
			}
			#endregion

			#region IPackable members
			
			#region Pack 
            static void WriteDestID(BinaryWriter writer, UInt16 value)
            { writer.Write(value); }
            static void WriteMac(BinaryWriter writer, MacAddress value)
            { value.Pack(writer); }
			
			/// <summary>
			/// Packs this instance to the provided binary writer.
			/// </summary>
			/// <param name="writer">Binary writer to pack to</param>
			public override void Pack(BinaryWriter writer)
			{
				// Field order here is the wire layout: DestID first, then the MAC; Unpack and
				// GetByteLength must follow the same order and sizes.
				WriteDestID(writer, DestID);
				WriteMac(writer, Mac);
			}
			#endregion
			
			#region Unpack
			static UInt16 ReadDestID(BinaryReader reader)
			{ return reader.ReadUInt16(); }
			
			/// <summary>
			/// Unpacks this instance from the provided reader.
			/// </summary>
			/// <param name="reader">Binary reader containing this instance</param>
			public override void Unpack(BinaryReader reader)
			{
				// Reads in the same order Pack writes. The MAC is unpacked into the existing
				// instance rather than replaced, so a caller holding the Mac reference sees the
				// new value.
				this.DestID = ReadDestID(reader);
				this.Mac.Unpack(reader);
			}
			#endregion
			
			#region IHasByteLength implementation
			/// <summary>
			/// Gets the number of bytes serialization produced.
			/// </summary>
			/// <returns>Number of bytes serialization produced</returns>
			public Int32 GetByteLength()
			{
				Int32 n = 0;
				
				// DestID is a UInt16, which BinaryWriter writes as 2 bytes.
				n += 2; // DestID
				// Assumes MacAddress packs to 6 bytes; together with DestID this gives 8 bytes for
				// the request.
				n += 6; // Mac
				
				return n;
			}
			#endregion
			#endregion

			#region Conversions

			#region ICloneable Members

			/// <summary>
			/// Gets a deep clone of this instance.
			/// </summary>
			/// <returns>The cloned instance</returns>
			public DeleteDestinationStaticEntryRequest Clone()
			{
				DeleteDestinationStaticEntryRequest result = new DeleteDestinationStaticEntryRequest();

				result.DestID = this.DestID;
				// The MAC is cloned so the copy and the original share no mutable MacAddress.
				result.Mac = this.Mac.Clone();

				return result;
			}

			Object ICloneable.Clone()
			{ return Clone(); }
			#endregion
			#region Inter-Message			
			
			/// <summary>
			/// Converts this instance into a AddDestinationStaticEntryRequest 
			/// </summary>
			/// <returns>The converted instance</returns>
			public AddDestinationStaticEntryRequest ToAddRequest()
			{
				// Carries DestID and Mac over to the matching add message; the two share the same
				// request fields.
				AddDestinationStaticEntryRequest result = new AddDestinationStaticEntryRequest();
				
				result.DestID = this.DestID;
				// Gives the add request its own MAC copy, so later edits to either message do not
				// affect the other.
				result.Mac = this.Mac.Clone();
				
				return result;
			}
			#endregion
			#endregion
		}
		#endregion
		#region DeleteDestinationStaticEntryResponse
		/// <summary>
		/// A response to DeleteDestinationStaticEntryRequest.
		/// </summary>
		public sealed class DeleteDestinationStaticEntryResponse
			: PackableBase, // Allows packing to byte arrays and unpacking from them
				IMessageResponse, // Indicates that this type is a response
				IEquatable<DeleteDestinationStaticEntryResponse>, // Allows direct equality comparison
				ICloneable // Allows object to be deep-cloned
		{
			#region Properties
			private UInt16 destID;
			/// <summary>
			/// Destination ID
			/// </summary>
			public UInt16 DestID { get { return destID; } set { destID = value; } }
			#endregion

			#region IMessagePart members
			/// <summary>
			/// Must equal the request's ID 468 so the pair is recognised as one message.
			/// </summary>
			UInt16 IMessagePart.MessageID { get { return 468; } }
			#endregion

			#region Constructors
			/// <summary>
			/// Creates a DeleteDestinationStaticEntryResponse instance initialized with default field values.
			/// </summary>
			public DeleteDestinationStaticEntryResponse()
				: base()
			{
				destID = 0;
			}
			#endregion

			#region IEquatable<DeleteDestinationStaticEntryResponse> members
			/// <summary>
			/// Gets whether this instance is equal to another DeleteDestinationStaticEntryResponse instance.
			/// </summary>
			/// <param name="other">Instance to compare to</param>
			/// <returns>Whether instances are equal</returns>
			public Boolean Equals(DeleteDestinationStaticEntryResponse other)
			{
				if (other == null)
					return false;

				return
					DestID.Equals(other.DestID);
			}
			#endregion

			#region IPackable members
			
			#region Pack 
            static void WriteDestID(BinaryWriter writer, UInt16 value)
            { writer.Write(value); }
			
			/// <summary>
			/// Packs this instance to the provided binary writer.
			/// </summary>
			/// <param name="writer">Binary writer to pack to</param>
			public override void Pack(BinaryWriter writer)
			{
				WriteDestID(writer, DestID);
			}
			#endregion
			
			#region Unpack
			static UInt16 ReadDestID(BinaryReader reader)
			{ return reader.ReadUInt16(); }
			
			/// <summary>
			/// Unpacks this instance from the provided reader.
			/// </summary>
			/// <param name="reader">Binary reader containing this instance</param>
			public override void Unpack(BinaryReader reader)
			{
				this.DestID = ReadDestID(reader);
			}
			#endregion
			
			#region IHasByteLength implementation
			/// <summary>
			/// Gets the number of bytes serialization produced.
			/// </summary>
			/// <returns>Number of bytes serialization produced</returns>
			public Int32 GetByteLength()
			{
				Int32 n = 0;
				
				n += 2; // DestID
				
				return n;
			}
			#endregion
			#endregion

			#region Conversions

			#region ICloneable Members

			/// <summary>
			/// Gets a deep clone of this instance.
			/// </summary>
			/// <returns>The cloned instance</returns>
			public DeleteDestinationStaticEntryResponse Clone()
			{
				DeleteDestinationStaticEntryResponse result = new DeleteDestinationStaticEntryResponse();

				result.DestID = this.DestID;

				return result;
			}

			Object ICloneable.Clone()
			{ return Clone(); }
			#endregion
			#region Inter-Message			
			
			/// <summary>
			/// Converts this instance into a AddDestinationStaticEntryResponse 
			/// </summary>
			/// <returns>The converted instance</returns>
			public AddDestinationStaticEntryResponse ToAddResponse()
			{
				AddDestinationStaticEntryResponse result = new AddDestinationStaticEntryResponse();
				
				result.DestID = this.DestID;
				
				return result;
			}
			#endregion
			#endregion
		}
		#endregion
		
		#endregion
		#region Descriptor
		/// <summary>
		/// Describes message 468 to the framework: its request and response types, names, category,
		/// converters to the add message and field descriptors.
		/// </summary>
		sealed class DeleteDestinationStaticEntryDescriptor
			: MessageDescriptor
		{
			public override Type RequestType
			{ get { return typeof(DeleteDestinationStaticEntryRequest); } }

			public override Type ResponseType
			{ get { return typeof(DeleteDestinationStaticEntryResponse); } }

		    public override UInt16 MessageID 
			{ get { return 468; } }
			
			public override String ShortName 
			{ get { return "DeleteDestinationStaticEntry";  } }

			public override String LongName 
			{ get { return "Delete Destination Static Entry";  } }
			
			public override String Description 
			{ get { return "Add/delete static entries per destination";  } }
			
			public override ICategory Category
			{ get { return Categories.Classification; } }
			
			#region Inter-message conversions
			/// <summary>
			/// Gets all known message converters (from this message) that apply to this message's request message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get
				{
					return new IMessageConverter[]
					{
						new MessageConverter<DeleteDestinationStaticEntryRequest, AddDestinationStaticEntryRequest>(
							"To Add Destination Static Entry Request",
							467,
							ToAddRequest
						),
					};
				}
			}

			/// <summary>
			/// Gets all known message converters (from this message) that apply to this message's response message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get
				{
					return new IMessageConverter[]
					{
						new MessageConverter<DeleteDestinationStaticEntryResponse, AddDestinationStaticEntryResponse>(
							"To Add Destination Static Entry Response",
							467,
							ToAddResponse
						),
					};
				}
			}

			private static AddDestinationStaticEntryRequest ToAddRequest(
				DeleteDestinationStaticEntryRequest source)
			{ return source.ToAddRequest(); }
			private static AddDestinationStaticEntryResponse ToAddResponse(
				DeleteDestinationStaticEntryResponse source)
			{ return source.ToAddResponse(); }
			#endregion
			#region Fields

			/// <summary>
			/// Gets all enumerable fields for this message type.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
					new MacRequestFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's ID fields.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetIDFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's request.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetRequestFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
					new MacRequestFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's response.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetResponseFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
			}

			/// <summary>
			/// DestID accessor that serves both the add and delete message types, request and
			/// response, so one descriptor covers the shared ID field.
			/// </summary>
			private class DestIDIDFieldDescriptor
				: FieldDescriptor<UInt16>
			{
				public override String ShortName
				{ get { return "DestID";  } }

				public override String LongName
				{ get { return "Dest I D";  } }

				public override String Description
				{ get { return "Target destination ID";  } }

				public override UInt16 GetValue(Object parent)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					// Checks run in a fixed order and the first matching type wins; any other type
					// falls through to ArgumentException.
					if (parent != null
						&& typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
						return ((AddDestinationStaticEntryRequest)parent).DestID;

					if (parent != null
						&& typeof(AddDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
						return ((AddDestinationStaticEntryResponse)parent).DestID;

					if (parent != null
						&& typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
						return ((DeleteDestinationStaticEntryRequest)parent).DestID;

					if (parent != null
						&& typeof(DeleteDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
						return ((DeleteDestinationStaticEntryResponse)parent).DestID;

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}

				public override void SetValue(Object parent, UInt16 value)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
					{
						((AddDestinationStaticEntryRequest)parent).DestID = value;
						return;
					}
					if (parent != null
						&& typeof(AddDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
					{
						((AddDestinationStaticEntryResponse)parent).DestID = value;
						return;
					}
					if (parent != null
						&& typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
					{
						((DeleteDestinationStaticEntryRequest)parent).DestID = value;
						return;
					}
					if (parent != null
						&& typeof(DeleteDestinationStaticEntryResponse).IsAssignableFrom(parent.GetType()))
					{
						((DeleteDestinationStaticEntryResponse)parent).DestID = value;
						return;
					}

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// MAC appears only in requests, so only the two request types are accepted here.
			/// </summary>
			private class MacRequestFieldDescriptor
				: FieldDescriptor<MacAddress>
			{
				public override String ShortName
				{ get { return "Mac";  } }

				public override String LongName
				{ get { return "MAC";  } }

				public override String Description
				{ get { return "Learned MAC address";  } }

				public override MacAddress GetValue(Object parent)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
						return ((AddDestinationStaticEntryRequest)parent).Mac;

					if (parent != null
						&& typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
						return ((DeleteDestinationStaticEntryRequest)parent).Mac;

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}

				public override void SetValue(Object parent, MacAddress value)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(AddDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
					{
						((AddDestinationStaticEntryRequest)parent).Mac = value;
						return;
					}
					if (parent != null
						&& typeof(DeleteDestinationStaticEntryRequest).IsAssignableFrom(parent.GetType()))
					{
						((DeleteDestinationStaticEntryRequest)parent).Mac = value;
						return;
					}

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}
			}
			#endregion
		}
		#endregion
		#region GetDestinationStaticEntries
		#region GetDestinationStaticEntriesRequest
		/// <summary>
		/// A request for GetDestinationStaticEntries.
		/// </summary>
		public sealed class GetDestinationStaticEntriesRequest
			: PackableBase, // Allows packing to byte arrays and unpacking from them
				IMessageRequest, // Indicates that this type is a request
				IEquatable<GetDestinationStaticEntriesRequest>, // Allows direct equality comparison
				ICloneable // Allows object to be deep-cloned
		{
			#region Properties
			private UInt16 destID;
			/// <summary>
			/// Destination ID
			/// </summary>
			public UInt16 DestID { get { return destID; } set { destID = value; } }
			#endregion

			#region IMessagePart members
			/// <summary>
			/// Request and response share message ID 469 with the descriptor.
			/// </summary>
			UInt16 IMessagePart.MessageID { get { return 469; } }
			#endregion

			#region Send methods
			/// <summary>
			/// Sends this request synchronously with the wait-indefinitely semantics of OltCommunication.Send(IMessageRequest, IMessageResponse)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt)
			{ return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse())); }
			/// <summary>
			/// Sends this request synchronously with the wait-up-to-timeout semantics of OltCommunication.Send(IMessageRequest, IMessageResponse, TimeSpan)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt, TimeSpan timeout)
			{ return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse(), timeout)); }
			///<summary>
			/// Sends this request synchronously with the wait-up-to-timeout semantics of OltCommunication.Send(IMessageRequest, IMessageResponse, int)
			/// </summary>
			/// <param name="olt">OLT communication instance to send through</param>
			/// <param name="timeoutMs">Timeout in milliseconds.</param>
			/// <returns>Info about completed send attempt, including deserialized response object if successful.</returns>
			public SendResult Send(OltCommunication olt, int timeoutMs)
			{ return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse(), timeoutMs)); }
			/// <summary>
			/// Type for GetDestinationStaticEntriesRequest.Send return values. Contains info about the send that was performed.
			/// </summary>
			public sealed class SendResult : SendMessageResponse
			{
				internal SendResult(SendMessageResponse result)
					: base(result)
				{
					// A successful response must echo the request's DestID; otherwise
					// IDFieldMismatchException is thrown from the constructor and no SendResult is
					// returned.
					if (IsSuccess)
					{
						if (!Request.DestID.Equals(Response.DestID))
							throw new IDFieldMismatchException(string.Format(
								"ID field mismatch! DestID value was {0}, is now {1}",
									Request.DestID, Response.DestID));
					}
				}

				/// <summary>
				/// The request originally sent.
				/// </summary>
				new public GetDestinationStaticEntriesRequest Request
				{ get { return (GetDestinationStaticEntriesRequest)base.Request; } }
				
				/// <summary>
				/// The response returned by the OLT-CCMTS.
				/// </summary>
				new public GetDestinationStaticEntriesResponse Response
				{ get { return (GetDestinationStaticEntriesResponse)base.Response; } }
			}
			#endregion

			#region Constructors
			/// <summary>
			/// Creates a GetDestinationStaticEntriesRequest instance initialized with default field values.
			/// </summary>
			public GetDestinationStaticEntriesRequest()
				: base()
			{
				destID = 0;
			}
			/// <summary>
			/// Creates a GetDestinationStaticEntriesRequest instance initialized with the specified values.
			/// </summary>
			public GetDestinationStaticEntriesRequest(UInt16 destID)
				: this()
			{
				this.DestID = destID;
			}
			#endregion

			#region IEquatable<GetDestinationStaticEntriesRequest> members
			/// <summary>
			/// Gets whether this instance is equal to another GetDestinationStaticEntriesRequest instance.
			/// </summary>
			/// <param name="other">Instance to compare to</param>
			/// <returns>Whether instances are equal</returns>
			public Boolean Equals(GetDestinationStaticEntriesRequest other)
			{
				if (other == null)
					return false;

				return
					DestID.Equals(other.DestID);
			}
			#endregion

			#region IPackable members
			
			#region Pack 
            static void WriteDestID(BinaryWriter writer, UInt16 value)
            { writer.Write(value); }
			
			/// <summary>
			/// Packs this instance to the provided binary writer.
			/// </summary>
			/// <param name="writer">Binary writer to pack to</param>
			public override void Pack(BinaryWriter writer)
			{
				WriteDestID(writer, DestID);
			}
			#endregion
			
			#region Unpack
			static UInt16 ReadDestID(BinaryReader reader)
			{ return reader.ReadUInt16(); }
			
			/// <summary>
			/// Unpacks this instance from the provided reader.
			/// </summary>
			/// <param name="reader">Binary reader containing this instance</param>
			public override void Unpack(BinaryReader reader)
			{
				this.DestID = ReadDestID(reader);
			}
			#endregion
			
			#region IHasByteLength implementation
			/// <summary>
			/// Gets the number of bytes serialization produced.
			/// </summary>
			/// <returns>Number of bytes serialization produced</returns>
			public Int32 GetByteLength()
			{
				Int32 n = 0;
				
				n += 2; // DestID
				
				return n;
			}
			#endregion
			#endregion

			#region Conversions

			#region ICloneable Members

			/// <summary>
			/// Gets a deep clone of this instance.
			/// </summary>
			/// <returns>The cloned instance</returns>
			public GetDestinationStaticEntriesRequest Clone()
			{
				GetDestinationStaticEntriesRequest result = new GetDestinationStaticEntriesRequest();

				result.DestID = this.DestID;

				return result;
			}

			Object ICloneable.Clone()
			{ return Clone(); }
			#endregion
			#endregion
		}
		#endregion
		#region GetDestinationStaticEntriesResponse
		/// <summary>
		/// A response to GetDestinationStaticEntriesRequest.
		/// </summary>
		public sealed class GetDestinationStaticEntriesResponse
			: PackableBase, // Allows packing to byte arrays and unpacking from them
				IMessageResponse, // Indicates that this type is a response
				IEquatable<GetDestinationStaticEntriesResponse>, // Allows direct equality comparison
				ICloneable // Allows object to be deep-cloned
		{
			#region Properties
			/// <summary>
			/// Holds the returned MAC entries; its count is written before the entries on the wire.
			/// </summary>
			private BoundedList<MacAddress> macs;
			/// <summary>
			/// Destination ID
			/// </summary>
			public UInt16 DestID { get { return destID; } set { destID = value; } }
			private UInt16 destID;
			/// <summary>
			/// Macs count for field Macs
			/// </summary>
			public UInt16 MacsCount { get { return (ushort)Macs.Count; } }
			/// <summary>
			/// Get list of learned mac address
			/// </summary>
			public BoundedList<MacAddress> Macs
			{
				get { return this.macs; }
				set
				{
					if (value == null)
						throw new System.ArgumentNullException();
					// A replacement list must carry the same MinimumEntries and MaximumEntries as
					// the current one, so the bounds set at construction stay fixed for the life
					// of the instance.
					if (value.MinimumEntries != macs.MinimumEntries
						|| value.MaximumEntries != macs.MaximumEntries)
						throw new System.ArgumentException(
							"MinimumEntries and MaximumEntries must match current value");
					macs = value;
				}
			}
			#endregion

			#region IMessagePart members
			UInt16 IMessagePart.MessageID { get { return 469; } }
			#endregion

			#region Constructors
			/// <summary>
			/// Creates a GetDestinationStaticEntriesResponse instance initialized with default field values.
			/// </summary>
			public GetDestinationStaticEntriesResponse()
				: base()
			{
				destID = 0;
				// A fresh list with its default bounds; the Macs setter later requires any
				// replacement to match these bounds.
				macs = new BoundedList<MacAddress>();
			}
			#endregion

			#region IEquatable<GetDestinationStaticEntriesResponse> members
			/// <summary>
			/// Gets whether this instance is equal to another GetDestinationStaticEntriesResponse instance.
			/// </summary>
			/// <param name="other">Instance to compare to</param>
			/// <returns>Whether instances are equal</returns>
			public Boolean Equals(GetDestinationStaticEntriesResponse other)
			{
				if (other == null)
					return false;

				return
					DestID.Equals(other.DestID)
					&& Macs.EntriesEqual(other.Macs);
			}
			#endregion

			#region IPackable members
			
			#region Pack 
            static void WriteDestID(BinaryWriter writer, UInt16 value)
            { writer.Write(value); }
            static void WriteMacsCount(BinaryWriter writer, UInt16 value)
            { writer.Write(value); }
            static void WriteMacs(BinaryWriter writer, MacAddress value)
            { value.Pack(writer); }
			
			/// <summary>
			/// Packs this instance to the provided binary writer.
			/// </summary>
			/// <param name="writer">Binary writer to pack to</param>
			public override void Pack(BinaryWriter writer)
			{
				WriteDestID(writer, DestID);
				// The count goes on the wire before the entries so Unpack knows how many six-byte
				// addresses follow; MacsCount casts Count to ushort, so a list of more than 65535
				// entries would write a wrapped count that no longer matches the entries written.
				WriteMacsCount(writer, MacsCount);
				for (int macsIndex = 0; macsIndex < Macs.Count; macsIndex++)
				{
					WriteMacs(writer, Macs[macsIndex]);
				}
			}
			#endregion
			
			#region Unpack
			static UInt16 ReadDestID(BinaryReader reader)
			{ return reader.ReadUInt16(); }
			static UInt16 ReadMacsCount(BinaryReader reader)
			{ return reader.ReadUInt16(); }
			static MacAddress ReadMacs(BinaryReader reader)
			{ MacAddress value = new MacAddress(); value.Unpack(reader); return value; }
			
			/// <summary>
			/// Unpacks this instance from the provided reader.
			/// </summary>
			/// <param name="reader">Binary reader containing this instance</param>
			public override void Unpack(BinaryReader reader)
			{
				this.DestID = ReadDestID(reader);
				// The count is read before Clear so the loop bound comes from the wire; a count
				// larger than the data left makes ReadMacs fail at end of stream with the list
				// partly refilled.
				UInt16 macsCount = ReadMacsCount(reader);
				Macs.Clear();
				// Loops on the list's own Count rather than a separate counter, so each successful
				// Add advances the loop; if Add throws because the list is bounded, unpacking
				// stops there.
				while (Macs.Count < macsCount)
				{
					this.Macs.Add(ReadMacs(reader));
				}
			}
			#endregion
			
			#region IHasByteLength implementation
			/// <summary>
			/// Gets the number of bytes serialization produced.
			/// </summary>
			/// <returns>Number of bytes serialization produced</returns>
			public Int32 GetByteLength()
			{
				// Size depends on the entry count: 4 fixed bytes plus 6 per MAC address.
				Int32 n = 0;
				
				n += 2; // DestID
				n += 2; // Macs count value.
				// Each MAC address is counted as 6 bytes. Example: DestID 2 + count 2 + three
				// addresses 18 gives 24 bytes.
				n += 6 * Macs.Count; // Macs collection values
				
				return n;
			}
			#endregion
			#endregion

			#region Conversions

			#region ICloneable Members

			/// <summary>
			/// Gets a deep clone of this instance.
			/// </summary>
			/// <returns>The cloned instance</returns>
			public GetDestinationStaticEntriesResponse Clone()
			{
				GetDestinationStaticEntriesResponse result = new GetDestinationStaticEntriesResponse();

				result.DestID = this.DestID;
				// Clone goes through the Macs setter, so the cloned list must keep the bounds of
				// the fresh default list or the setter throws.
				result.Macs = this.Macs.Clone();

				return result;
			}

			Object ICloneable.Clone()
			{ return Clone(); }
			#endregion
			#endregion
		}
		#endregion
		#region Descriptor
		/// <summary>
		/// Describes message 469; it has no converters, and MacsCount is read-only in its field
		/// list.
		/// </summary>
		sealed class GetDestinationStaticEntriesDescriptor
			: MessageDescriptor
		{
			public override Type RequestType
			{ get { return typeof(GetDestinationStaticEntriesRequest); } }

			public override Type ResponseType
			{ get { return typeof(GetDestinationStaticEntriesResponse); } }

		    public override UInt16 MessageID 
			{ get { return 469; } }
			
			public override String ShortName 
			{ get { return "GetDestinationStaticEntries";  } }

			public override String LongName 
			{ get { return "Get Destination Static Entries";  } }
			
			public override String Description 
			{ get { return "Get static entries per destination";  } }
			
			public override ICategory Category
			{ get { return Categories.Classification; } }
			
			#region Inter-message conversions
			/// <summary>
			/// Gets all known message converters (from this message) that apply to this message's request message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get
				{
					return new IMessageConverter[]
					{
					};
				}
			}

			/// <summary>
			/// Gets all known message converters (from this message) that apply to this message's response message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get
				{
					return new IMessageConverter[]
					{
					};
				}
			}

			#endregion
			#region Fields

			/// <summary>
			/// Gets all enumerable fields for this message type.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
					new MacsCountResponseFieldDescriptor(),
					new MacsResponseFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's ID fields.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetIDFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's request.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetRequestFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
			}

			/// <summary>
			/// Gets all enumerable fields for this message's response.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetResponseFields()
			{
				return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
					new MacsCountResponseFieldDescriptor(),
					new MacsResponseFieldDescriptor(),
				};
			}

			private class DestIDIDFieldDescriptor
				: FieldDescriptor<UInt16>
			{
				public override String ShortName
				{ get { return "DestID";  } }

				public override String LongName
				{ get { return "Dest I D";  } }

				public override String Description
				{ get { return "Target destination ID";  } }

				public override UInt16 GetValue(Object parent)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(GetDestinationStaticEntriesRequest).IsAssignableFrom(parent.GetType()))
						return ((GetDestinationStaticEntriesRequest)parent).DestID;

					if (parent != null
						&& typeof(GetDestinationStaticEntriesResponse).IsAssignableFrom(parent.GetType()))
						return ((GetDestinationStaticEntriesResponse)parent).DestID;

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}

				public override void SetValue(Object parent, UInt16 value)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(GetDestinationStaticEntriesRequest).IsAssignableFrom(parent.GetType()))
					{
						((GetDestinationStaticEntriesRequest)parent).DestID = value;
						return;
					}
					if (parent != null
						&& typeof(GetDestinationStaticEntriesResponse).IsAssignableFrom(parent.GetType()))
					{
						((GetDestinationStaticEntriesResponse)parent).DestID = value;
						return;
					}

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}
			}

			private class MacsCountResponseFieldDescriptor
				: FieldDescriptor<UInt16>
			{
				public override String ShortName
				{ get { return "MacsCount";  } }

				public override String LongName
				{ get { return "Macs Count";  } }

				public override String Description
				{ get { return "Number of elements in Macs";  } }

				/// <summary>
				/// MacsCount is derived from the length of Macs, so it cannot be set directly;
				/// change the list instead.
				/// </summary>
				public override Boolean CanSetValue
				{ get { return false; } }

				public override UInt16 GetValue(Object parent)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(GetDestinationStaticEntriesResponse).IsAssignableFrom(parent.GetType()))
						return ((GetDestinationStaticEntriesResponse)parent).MacsCount;

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}
			}

			private class MacsResponseFieldDescriptor
				: FieldDescriptor<BoundedList<MacAddress>>
			{
				public override String ShortName
				{ get { return "Macs";  } }

				public override String LongName
				{ get { return "Macs";  } }

				public override String Description
				{ get { return "Learned MAC addresses";  } }
				/// <summary>
				/// Gets any available list info for this field. May be null.
				/// </summary>
				/// <returns>List field info, or null.</returns>
				public override IListFieldInfo GetListInfo()
				{
					// Supplies this descriptor for the list's element info; the other arguments
					// are left null.
					return new ListFieldInfo<MacAddress>(
						null,
						null,
						new MacsResponseFieldDescriptor(),
						null);
				}

				public override BoundedList<MacAddress> GetValue(Object parent)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(GetDestinationStaticEntriesResponse).IsAssignableFrom(parent.GetType()))
						return ((GetDestinationStaticEntriesResponse)parent).Macs;

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}

				public override void SetValue(Object parent, BoundedList<MacAddress> value)
				{
					if (parent == null)
						throw new System.ArgumentNullException(
							"parent");

					if (parent != null
						&& typeof(GetDestinationStaticEntriesResponse).IsAssignableFrom(parent.GetType()))
					{
						((GetDestinationStaticEntriesResponse)parent).Macs = value;
						return;
					}

					throw new System.ArgumentException(
						"parent was not of correct type for this field");
				}
			}
			#endregion
		}
		#endregion

		#endregion
	}
}
