/*
 * Defines the request and response for deleting destination IDs from the OLT, plus the descriptor
 * that presents the request to the message framework. The request holds a bounded list of 16-bit
 * IDs. Pack writes them back to back with no count, and Unpack rebuilds them by reading until the
 * stream ends, so the body length alone decides how many IDs there are. The response carries no
 * payload. Each Send overload pairs the request with a new response through OltCommunication and
 * wraps the result in the typed SendResult; all three types report message ID 0x198.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request/Response

    /// <summary>
    /// A request to delete destinations from the OLT.
    /// </summary>
    public sealed class DeleteDestinationsRequest : PackableBase, IMessageRequest, IHasByteLength,
                                                   ICloneable, IEquatable<DeleteDestinationsRequest>
    {
        /// <summary>
        /// Backing list. The Dests setter only accepts a replacement with the same MinimumEntries
        /// and MaximumEntries, so the bounds always stay those of the list created in the
        /// constructor.
        /// </summary>
        private BoundedList<UInt16> dests;

        #region Constructor

        /// <summary>
        /// Creates the message.
        /// </summary>
        public DeleteDestinationsRequest()
        {
            // Starts empty. The Dests setter reads this list's bounds, so it has to exist before
            // any assignment to Dests.
            dests = new BoundedList<UInt16>();
        }

        /// <summary>
        /// Creates the message.
        /// </summary>
        /// <param name="dests">Values to initialize with.</param>
        /// <exception cref="ArgumentNullException">If dests is null</exception>
        /// <exception cref="ArgumentException">If the number of items in dests doesn't fall in the expected range.</exception>
        public DeleteDestinationsRequest(IEnumerable<UInt16> dests)
            : this()
        {
            // Runs after this(), so the IDs are added into the list that constructor created
            // rather than replacing it, and that list's bounds are kept.
            this.Dests.AddRange(dests);
        }



        /// <summary>
        /// Gets and sets the destinations to be deleted.
        /// </summary>
        /// <exception cref="ArgumentNullException">If set to null</exception>
        /// <exception cref="ArgumentException">If the contained collection does not match the fixed size.</exception>
        public BoundedList<UInt16> Dests
        {
            get { return dests; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Compares bounds, not contents, so a caller can swap in a whole new list but
                // cannot change the limits. On a mismatch the method throws and the current list
                // stays in place.
                if (value.MinimumEntries != dests.MinimumEntries
                    || value.MaximumEntries != dests.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                dests = value;
            }
        }


        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Explicit interface member, visible only through IMessagePart. It must agree with the
        /// response's ID and the descriptor's MessageID, which are both 0x198 as well.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x198; } }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Builds a new DeleteDestinationsResponse on every call and wraps what
        /// OltCommunication.Send returns in the typed SendResult. The other two overloads differ
        /// only in forwarding a TimeSpan or a millisecond timeout.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this,
                                           new DeleteDestinationsResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                                           new DeleteDestinationsResponse(),
                                           timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
                                           new DeleteDestinationsResponse(),
                                           timeoutMs));
        }

        #endregion

        #region IEquatable<DeleteDestinationsRequest> Members

        /// <summary>
        /// Ignores list identity and defers to EntriesEqual on the two Dests lists. A null argument
        /// gives false.
        /// </summary>
        public bool Equals(DeleteDestinationsRequest other)
        {
            if (other == null)
                return false;
            return this.Dests.EntriesEqual(other.Dests);
        }

        #endregion

        #region PackableBase

        public override void Pack(BinaryWriter writer)
        {
            // Each ID takes two bytes, little-endian as BinaryWriter writes them, with no count
            // prefix. For example, IDs 1 and 0x0203 become 01 00 03 02.
            for (int i = 0; i < Dests.Count; ++i)
                writer.Write(Dests[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Clearing first makes Unpack replace any IDs already held instead of appending to
            // them.
            Dests.Clear();
            // No count is read, so every remaining two-byte group becomes an ID. The stream must
            // support Position and Length. An odd trailing byte makes ReadUInt16 throw
            // EndOfStreamException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                UInt16 temp;
                temp = reader.ReadUInt16();
                Dests.Add(temp);
            }
        }

        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            int result = 0;
            // Two bytes per ID, matching Pack. For example, 3 IDs give 6 and an empty list gives
            // 0.
            result += 2 * Dests.Count;

            return result;
        }

        #endregion

        #region ICloneable<DeleteDestinationsRequest> Members

        public DeleteDestinationsRequest Clone()
        {
            DeleteDestinationsRequest result = new DeleteDestinationsRequest();
            // Assigns through the Dests setter, so the cloned list must report the same bounds as
            // the new instance's own empty list.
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

        #region Nested type: SendResult

        /// <summary>
        /// Represents the result of sending a <see cref="DeleteDestinationsRequest"/> message.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the generic send result; the properties below narrow Request and Response to
            /// this message's types.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                bool? x = this.IsSuccess;
            }

            public new DeleteDestinationsRequest Request
            {
                get { return (DeleteDestinationsRequest)base.Request; }
            }

            public new DeleteDestinationsResponse Response
            {
                // The cast matches what the Send overloads above pass in, a
                // DeleteDestinationsResponse. A null base value comes through as null.
                get { return (DeleteDestinationsResponse)base.Response; }
            }
        }

        #endregion
    }

    /// <summary>
    /// A notification that destinations have been deleted.
    /// </summary>
    public sealed class DeleteDestinationsResponse : PackableBase, IMessageResponse, IHasByteLength,
                                                    ICloneable, IEquatable<DeleteDestinationsResponse>
    {
        #region Constructor

        /// <summary>
        /// Creates the message.
        /// </summary>
        public DeleteDestinationsResponse()
        {
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 0x198; } }

        #endregion

        #region IEquatable<DeleteDestinationsResponse> Members

        /// <summary>
        /// The response has no fields, so any non-null instance equals any other.
        /// </summary>
        public bool Equals(DeleteDestinationsResponse other)
        {
            if (other == null)
                return false;
            return true;
        }

        #endregion

        #region PackableBase

        /// <summary>
        /// Empty body, consistent with GetByteLength returning 0 and with Unpack reading nothing.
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

        #region ICloneable<DeleteDestinationsResponse> Members

        /// <summary>
        /// There is nothing to copy, so a new instance is a full clone.
        /// </summary>
        public DeleteDestinationsResponse Clone()
        {
            DeleteDestinationsResponse result = new DeleteDestinationsResponse();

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
    /// Describes message 0x198 to the framework: its request and response types, names, category
    /// and the single Dests field.
    /// </summary>
    internal sealed class DeleteDestinationsDescriptor : MessageDescriptor
    {
        #region Category

        public override ICategory Category { get { return Categories.Domain; } }

        #endregion

        #region FieldDescriptors

        /// <summary>
        /// Only the request has a field and the empty response adds none, so this returns the same
        /// list as GetRequestFields. Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestsRequestFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new DestsRequestFieldDescriptor()
                       };
        }

        /// <summary>
        /// Reads and writes Dests on a DeleteDestinationsRequest. A null parent throws
        /// ArgumentNullException, and any other type throws ArgumentException.
        /// </summary>
        private class DestsRequestFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
        {
            #region Names

            public override string ShortName { get { return "Dests"; } }
            public override string LongName { get { return "Dests"; } }
            public override string Description { get { return "Destination IDs"; } }

            #endregion

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<UInt16>(null,
                                                       null,
                                                       null,
                                                       null);
            }

            #region Getter/Setter

            public override BoundedList<UInt16> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(DeleteDestinationsRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteDestinationsRequest)parent).Dests;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the Dests setter, so a null list or one with different
            /// bounds throws from there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<UInt16> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(DeleteDestinationsRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteDestinationsRequest)parent).Dests = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
        #endregion

        #region MessageDescriptor

        public override Type RequestType { get { return typeof(DeleteDestinationsRequest); } }
        public override Type ResponseType { get { return typeof(DeleteDestinationsResponse); } }
        public override ushort MessageID { get { return 0x0198; } }
        public override string ShortName { get { return "DeleteDestinations"; } }
        public override string LongName { get { return "Delete Destinations"; } }
        public override string Description { get { return "Delete destinations from the OLT"; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are offered. A new empty array is returned on each access.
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
