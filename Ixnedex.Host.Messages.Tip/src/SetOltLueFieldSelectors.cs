using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
    ///	 Changes the field selectors on the LUE of an OLT.
	/// </summary>

		public sealed class SetOltLueFieldSelectorsRequest : PackableBase, IMessageRequest, IEquatable<SetOltLueFieldSelectorsRequest>
	{
		/// <summary>
		/// Starts as a fresh, empty bounded list. The setter only accepts a replacement with the
		/// same minimum and maximum entry limits.
		/// </summary>
		private BoundedList<OltFieldSelector> fields;
		
		public 		SetOltLueFieldSelectorsRequest()
		{
				fields = new BoundedList<OltFieldSelector>();
				}
		
		public 		SetOltLueFieldSelectorsRequest(IEnumerable<OltFieldSelector> fields) : this()
		{
				this.Fields.AddRange(fields);
				}
		
		/// <summary>
		/// The number of fieldSelector in the message, automatically determined on packing
		/// </summary>
	
		public byte		FieldsCount
		{
				// Computed from the list each time, so it can never disagree with Fields. The byte
				// cast wraps above 255: with 256 entries Pack would write 0 but still write all
				// 256 items.
				get { return (byte)(Fields.Count); }
				}
		
		public BoundedList<OltFieldSelector> Fields
		{
				get {
						return fields;
						}
				set {
						// Replacing the list must keep its entry limits. A list with different
						// bounds would change what the message is able to hold.
						if (value == null) throw new ArgumentNullException();
						if (value.MinimumEntries != fields.MinimumEntries ||
								value.MaximumEntries != fields.MaximumEntries)
								throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
						fields = value;
						}
				}
		
		UInt16 IMessagePart.MessageID
		{
				get {
						// Both halves of this message share ID 460, and the descriptor reports the
						// same number. Change all three together.
						return (UInt16)460;
						}
				}
		
		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt)
		{
				return new 		SetOltLueFieldSelectorsRequest.SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse()));
				}

		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <param name="timeout">The minimum amount of time to wait for a response.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
				return new 		SetOltLueFieldSelectorsRequest.SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse(), timeout));
				}

		/// <summary>
        /// Sends this message on the specified <see cref="OltCommunication" /> and returns the result.
        /// </summary>
        /// <param name="olt">The olt to communicate with.</param>
        /// <param name="timeoutMs">The minimum amount of time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the request to the OLT.</returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
				return new 		SetOltLueFieldSelectorsRequest.SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse(), timeoutMs));
				}

		public bool Equals(SetOltLueFieldSelectorsRequest other)
		{
				if (other == null) return false;
				// Equality compares only the selector entries; the count is derived from them, so
				// it needs no separate check.
				if (!this.Fields.EntriesEqual(other.Fields)) return false;
				return true;
				}

		public override void Pack(BinaryWriter writer)
		{
				// The wire layout is one count byte followed by each selector packed in list
				// order. Unpack reads the same layout back.
				writer.Write((byte)this.FieldsCount);
				for (var ix = 0; ix < Fields.Count; ix++)
						Fields[ix].Pack(writer);
				}
		
		public override void Unpack(BinaryReader reader)
		{
				var fieldsCount = reader.ReadByte();
				// Unpack clears the list first, so reading into a reused instance replaces its
				// contents. A count of zero leaves the list empty and reads nothing more.
				Fields.Clear();
				while (Fields.Count < fieldsCount) {
						var item = new OltFieldSelector();
						item.Unpack(reader);
						Fields.Add(item);
						}
				}
		
		public Int32 GetByteLength()
		{
				Int32 totalByteLength = 0;
				// The single count byte. For example, three selectors of 4 bytes each give 1 + 12
				// = 13.
				totalByteLength += 1;
				for (var ix = 0; ix < Fields.Count; ix++)
						totalByteLength += Fields[ix].GetByteLength();
				return totalByteLength;
				}

		public SetOltLueFieldSelectorsRequest Clone()
		{
				var result = new SetOltLueFieldSelectorsRequest();
				// The clone gets its own copy of the list, so editing the clone's selectors does
				// not change this request.
				result.Fields = this.Fields.Clone();
				return result;
				}
		
		Object ICloneable.Clone()
		{
				return this.Clone();
				}
		
		public GetOltLueFieldSelectorsResponse ToGetResponse()
		{
				var result = new GetOltLueFieldSelectorsResponse();
				// Builds the matching Get response from the same selectors, which lets a set
				// request be viewed as the state it would produce.
				result.Fields = this.Fields.Clone();
				return result;
				}

		
		public sealed class SendResult : SendMessageResponse
		{
				
				internal SendResult(SendMessageResponse result) : base(result)
				{
						// Nothing is checked here, because the response carries no ID field to
						// compare against the request.
						var success = base.IsSuccess;
						}
				
				public SetOltLueFieldSelectorsRequest Request
				{
						get { return (SetOltLueFieldSelectorsRequest)(base.Request); }
						}
				
				public SetOltLueFieldSelectorsResponse Response
				{
						get { return (SetOltLueFieldSelectorsResponse)(base.Response); }
						}
				}
		}

		/// <summary>
		/// The response has no payload. It packs to zero bytes, and any two instances are equal.
		/// </summary>
		public sealed class SetOltLueFieldSelectorsResponse : PackableBase, IMessageResponse, IEquatable<SetOltLueFieldSelectorsResponse>
	{
		
		public 		SetOltLueFieldSelectorsResponse()
		{
				}
		
		UInt16 IMessagePart.MessageID
		{
				get {
						return (UInt16)460;
						}
				}

		public bool Equals(SetOltLueFieldSelectorsResponse other)
		{
				if (other == null) return false;
				return true;
				}

		public override void Pack(BinaryWriter writer)
		{
				}
		
		public override void Unpack(BinaryReader reader)
		{
				}
		
		public Int32 GetByteLength()
		{
				Int32 totalByteLength = 0;
				return totalByteLength;
				}

		public SetOltLueFieldSelectorsResponse Clone()
		{
				var result = new SetOltLueFieldSelectorsResponse();
				return result;
				}
		
		Object ICloneable.Clone()
		{
				return this.Clone();
				}
		
		public GetOltLueFieldSelectorsRequest ToGetRequest()
		{
				var result = new GetOltLueFieldSelectorsRequest();
				return result;
				}
		}
	
}
