/*
 * Defines the request and response that ask the OLT for every destination it holds, plus the
 * descriptor that presents them to the message framework. The request has no payload. The response
 * carries a bounded list of DestinationUsage entries: Pack writes them back to back, and Unpack
 * decodes entries until the stream ends, so the entry count comes only from the body length. Each
 * entry packs, unpacks and measures itself, and the response length is the sum of the entry
 * lengths. Each Send overload pairs the request with a new response through OltCommunication; all
 * three types report message ID 0x197.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region Request/Response

    /// <summary>
    /// A request to retrieve destinations that have been previously set from the OLT.
    /// </summary>
    public sealed class GetAllDestinationsRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetAllDestinationsRequest>
    {
        #region Constructor

        /// <summary>
        /// Creates the message.
        /// </summary>
        public GetAllDestinationsRequest()
        {
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Explicit IMessagePart member. It must agree with the response's ID and the descriptor's
        /// MessageID, which are also 0x197.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x197; } }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Creates a new GetAllDestinationsResponse per call for OltCommunication.Send and wraps
        /// the result in the typed SendResult. The overloads differ only in the timeout they
        /// forward.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this,
                                           new GetAllDestinationsResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                                           new GetAllDestinationsResponse(),
                                           timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
                                           new GetAllDestinationsResponse(),
                                           timeoutMs));
        }

        #endregion

        #region IEquatable<GetAllDestinationsRequest> Members

        /// <summary>
        /// The request has no fields, so any non-null instance equals any other.
        /// </summary>
        public bool Equals(GetAllDestinationsRequest other)
        {
            if (other == null)
                return false;
            return true;
        }

        #endregion

        #region PackableBase

        /// <summary>
        /// Empty body, consistent with GetByteLength returning 0.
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
            int result = 0;

            return result;
        }

        #endregion

        #region ICloneable<GetAllDestinationsRequest> Members

        /// <summary>
        /// There is nothing to copy, so a new instance is a full clone.
        /// </summary>
        public GetAllDestinationsRequest Clone()
        {
            GetAllDestinationsRequest result = new GetAllDestinationsRequest();

            return result;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Nested type: SendResult

        /// <summary>
        /// Represents the result of sending a <see cref="GetAllDestinationsRequest"/> message.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the generic send result so callers get Request and Response already typed for
            /// this message.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                bool? x = IsSuccess;
            }

            public new GetAllDestinationsRequest Request
            {
                get { return (GetAllDestinationsRequest)base.Request; }
            }

            public new GetAllDestinationsResponse Response
            {
                // The cast matches the GetAllDestinationsResponse that the Send overloads pass in.
                // A null base value stays null.
                get { return (GetAllDestinationsResponse)base.Response; }
            }
        }

        #endregion
    }

    /// <summary>
    /// A response from the OLT containing destinations that have been previously set.
    /// </summary>
    public sealed class GetAllDestinationsResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetAllDestinationsResponse>
    {
        /// <summary>
        /// Backing list of entries. The Dests setter only accepts a replacement with matching
        /// MinimumEntries and MaximumEntries, so the constructor's bounds never change.
        /// </summary>
        private BoundedList<DestinationUsage> dests;
        /// <summary>
        /// Creates the message.
        /// </summary>
        public GetAllDestinationsResponse()
        {
            // Starts empty until Unpack fills it or a list with the same bounds is assigned.
            dests = new BoundedList<DestinationUsage>();
        }

        /// <summary>
        /// Gets and sets the destination IDs to be returned with their usage count.
        /// </summary>
        /// <exception cref="ArgumentNullException">If set to null</exception>
        /// <exception cref="ArgumentException">If the contained collection does not match the fixed size.</exception>
        public BoundedList<DestinationUsage> Dests
        {
            get { return dests; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Compares bounds, not contents. A list with other limits throws, and the current
                // list is kept.
                if (value.MinimumEntries != dests.MinimumEntries
                    || value.MaximumEntries != dests.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                dests = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 0x197; } }

        #endregion

        #region IEquatable<GetAllDestinationsResponse> Members

        public bool Equals(GetAllDestinationsResponse other)
        {
            if (other == null)
                return false;
            // Defers to EntriesEqual on the two lists. A null argument gives false.
            return Dests.EntriesEqual(other.Dests);
        }

        #endregion

        #region PackableBase

        public override void Pack(BinaryWriter writer)
        {
            // Each entry writes its own encoding with no count or separator in between. Unpack can
            // only split them again if every entry reads back exactly what it wrote.
            for (int i = 0; i < Dests.Count; ++i)
                Dests[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Clearing first makes Unpack replace any entries already held instead of appending to
            // them.
            Dests.Clear();
            // Keeps decoding whole entries while bytes remain, so the count is however many
            // entries the body holds. The stream must support Position and Length.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                DestinationUsage temp = new DestinationUsage();
                temp.Unpack(reader);
                Dests.Add(temp);
            }
        }

        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            int result = 0;
            // Adds up each entry's reported length rather than assuming a fixed size, mirroring
            // the per-entry loop in Pack. An empty list gives 0.
            for (int i = 0; i < Dests.Count; ++i)
                result += Dests[i].GetByteLength();

            return result;
        }

        #endregion

        #region ICloneable<GetAllDestinationsResponse> Members

        public GetAllDestinationsResponse Clone()
        {
            GetAllDestinationsResponse result = new GetAllDestinationsResponse();
            // Assigns through the Dests setter, so the cloned list must carry the same bounds as
            // the new instance's empty list.
            result.Dests = Dests.Clone();

            return result;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
    #endregion

    #region Descriptor

    /// <summary>
    /// Describes message 0x197 to the framework: its request and response types, names, category
    /// and the single Dests response field.
    /// </summary>
    internal sealed class GetAllDestinationsDescriptor : MessageDescriptor
    {
        #region Category

        public override ICategory Category { get { return Categories.Domain; } }

        #endregion

        #region FieldDescriptors

        /// <summary>
        /// Only the response has a field and the empty request adds none, so this matches
        /// GetResponseFields. Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestsResponseFieldDescriptor(),
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestsResponseFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Reads and writes Dests on a GetAllDestinationsResponse. A null parent throws
        /// ArgumentNullException, and any other type throws ArgumentException.
        /// </summary>
        private class DestsResponseFieldDescriptor : FieldDescriptor<BoundedList<DestinationUsage>>
        {
            #region Names

            public override string ShortName { get { return "Dests"; } }
            public override string LongName { get { return "Dests"; } }
            public override string Description { get { return "Destination IDs with their usage counts"; } }

            #endregion

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DestinationUsage>(null,
                                                       null,
                                                       null,
                                                       null);
            }

            #region Getter/Setter

            public override BoundedList<DestinationUsage> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetAllDestinationsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAllDestinationsResponse) parent).Dests;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the Dests setter, so a null list or one with different
            /// bounds throws from there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DestinationUsage> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (GetAllDestinationsResponse).IsAssignableFrom(parent.GetType()))
                    ((GetAllDestinationsResponse) parent).Dests = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        #endregion

        #region MessageDescriptor

        public override Type RequestType { get { return typeof(GetAllDestinationsRequest); } }
        public override Type ResponseType { get { return typeof(GetAllDestinationsResponse); } }
        public override ushort MessageID { get { return 0x0197; } }
        public override string ShortName { get { return "GetAllDestinations"; } }
        public override string LongName { get { return "Get All Destinations"; } }
        public override string Description { get { return "Retrieve all destinations from the OLT"; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters in either direction. A new empty array is built on each access.
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        #endregion
    }
    #endregion
}
