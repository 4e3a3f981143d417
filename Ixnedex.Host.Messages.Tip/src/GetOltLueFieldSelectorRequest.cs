/*
 * Defines the request and response messages for reading an OLT's LUE field selector list; both
 * answer to message ID 0x01CB. The request has no payload and packs to zero bytes. Its Send
 * overloads pass it, with a new response object, to OltCommunication.Send and wrap the outcome in
 * a SendResult that exposes typed Request and Response properties. The response holds a bounded
 * list of OltFieldSelector items, written as a one-byte count followed by each item's own packed
 * bytes, and Unpack reads that same layout back. Both classes can be cloned and converted to the
 * matching Set message.
 */
using System;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using Utilities.IEEE;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	#region GetOltLueFieldSelectorsRequest
    public sealed class GetOltLueFieldSelectorsRequest : PackableBase, IMessageRequest, IEquatable<GetOltLueFieldSelectorsRequest>
    {
        public GetOltLueFieldSelectorsRequest()
        {
        }

        ushort IMessagePart.MessageID { get { return 0x01CB; } }

		/// <summary>
		/// Each call creates a fresh GetOltLueFieldSelectorsResponse. The three overloads differ
		/// only in whether a timeout is given and in what unit.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltLueFieldSelectorsResponse(), timeoutMs));
		}

		/// <summary>
		/// This is a typed wrapper over SendMessageResponse. The new Request and Response
		/// properties cast the base values, so they throw InvalidCastException if the base holds an
		/// object of another type.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
				}
			}

			public new GetOltLueFieldSelectorsRequest Request { get { return (GetOltLueFieldSelectorsRequest)base.Request; } }
			public new GetOltLueFieldSelectorsResponse Response { get { return (GetOltLueFieldSelectorsResponse)base.Response; } }
		}

        #region IEquatable<GetOltLueFieldSelectorsRequest> Members

        /// <summary>
        /// The request has no fields, so any non-null instance equals any other.
        /// </summary>
        public Boolean Equals(GetOltLueFieldSelectorsRequest other)
        {
            if (other == null)
                return false;

            return true;
        }

        #endregion

        #region IBytePackable Members
        /// <summary>
        /// The payload is empty: nothing is written or read, which matches GetByteLength returning
        /// 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength Members
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
            return ret;
        }
        #endregion

        #region ICloneable<GetOltLueFieldSelectorsRequest> Members

        public GetOltLueFieldSelectorsRequest Clone()
        {
            var ret = new GetOltLueFieldSelectorsRequest();
            return ret;
        }

        #endregion
        #region ICloneable Members

        Object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion //ICloneable Members

        /// <summary>
        /// There are no fields to copy, so the Set response comes back in its default-constructed
        /// state.
        /// </summary>
        public SetOltLueFieldSelectorsResponse ToSetResponse()
        {
            var ret = new SetOltLueFieldSelectorsResponse();
            return ret;
        }
    }
	#endregion //GetOltLueFieldSelectorsRequest

	#region GetOltLueFieldSelectorsResponse
	public sealed class GetOltLueFieldSelectorsResponse : PackableBase, IMessageResponse, IEquatable<GetOltLueFieldSelectorsResponse>
    {
        /// <summary>
        /// The backing list is created in the constructor. The setter only accepts lists with the
        /// same entry bounds, so those bounds stay fixed for the object's life.
        /// </summary>
        BoundedList<OltFieldSelector> fields;

        #region Constructors
        public GetOltLueFieldSelectorsResponse()
        {
            fields = new BoundedList<OltFieldSelector>();
        }
        #endregion //Constructors

        #region Field Properties
        /// <summary>
        /// The count is derived from Fields.Count and narrowed to one byte, keeping the low 8 bits.
        /// A list of 300 entries would report 44.
        /// </summary>
        public Byte FieldsCount
        {
            get { return (Byte)Fields.Count; }
        }

        public BoundedList<OltFieldSelector> Fields
        {
            get { return fields; }
            // A null value throws ArgumentNullException. A list whose MinimumEntries or
            // MaximumEntries differ from the current list throws ArgumentException and leaves the
            // old list in place.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != fields.MinimumEntries ||
                    value.MaximumEntries != fields.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                fields = value;
            }
        }
        #endregion //Field Properties


        UInt16 IMessagePart.MessageID { get { return 0x01CB; } }

        #region IEquatable<GetOltLueFieldSelectorsResponse> Members

        public Boolean Equals(GetOltLueFieldSelectorsResponse other)
        {
            if (other == null)
                return false;

            // Only the selector lists are compared, via EntriesEqual. FieldsCount needs no
            // separate check because it is computed from the list.
            return Fields.EntriesEqual(other.Fields);
        }

        #endregion

        #region IBytePackable Members
        /// <summary>
        /// The layout is one count byte, then each selector's packed form in list order; Unpack
        /// expects exactly this.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(FieldsCount);
            for (int x = 0; x < Fields.Count; x++)
            {
                Fields[x].Pack(writer);
            }
        }

        /// <summary>
        /// Clears the list, then reads items until it holds as many as the first byte says. A count
        /// of 0 leaves the list empty, and each item consumes as many bytes as its own Unpack
        /// reads.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Byte len_Fields = reader.ReadByte();
            Fields.Clear();
            while (Fields.Count < len_Fields)
            {
                OltFieldSelector item = new OltFieldSelector();
                item.Unpack(reader);
                Fields.Add(item);
            }
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Mirrors Pack: 1 byte for the count plus each selector's length. For example, two
        /// selectors of 3 bytes each give 1 + 3 + 3 = 7.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
            ret += 1; //Fields.Count.Length
            for (int x = 0; x < Fields.Count; x++)
            {
                ret += Fields[x].GetByteLength();
            }
            return ret;
        }
        #endregion

        #region ICloneable<GetOltLueFieldSelectorsResponse> Members

        /// <summary>
        /// The copied list is assigned through the Fields setter. It must therefore carry the same
        /// bounds as the new object's list, or the setter throws.
        /// </summary>
        public GetOltLueFieldSelectorsResponse Clone()
        {
            var ret = new GetOltLueFieldSelectorsResponse();
            ret.Fields = Fields.Clone();
            return ret;
        }

        #endregion
        #region ICloneable Members

        Object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion //ICloneable Members

        /// <summary>
        /// The new Set request receives a clone of the selector list, not this response's own list
        /// object.
        /// </summary>
        public SetOltLueFieldSelectorsRequest ToSetRequest()
        {
            var ret = new SetOltLueFieldSelectorsRequest();
            ret.Fields = Fields.Clone();
            return ret;
        }
    }
	#endregion //GetOltLueFieldSelectorsResponse
}
