using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Attributes;

namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Descriptor for the oltMultiPartAutonomousTest message
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal sealed class OltMultiPartAutonomousTestDescriptor : MessageDescriptor
    {

        /// <summary>
        /// Gets the type of the request for this message.
        /// </summary>
        /// <value>The type of the request.</value>
        public override Type RequestType
        {
            get { return typeof(OltMultiPartAutonomousTestRequest); }
        }

        /// <summary>
        /// Gets the type of the response for this message.
        /// </summary>
        /// <value>The type of the response.</value>
        public override Type ResponseType
        {
            get { return typeof(OltMultiPartAutonomousTestResponse); }
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public override ushort MessageID
        {
            get { return (ushort)327; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>The short name.</value>
        public override string ShortName
        {
            get { return "OltMultiPartAutonomousTest"; }
        }

        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>The long name.</value>
        public override string LongName
        {
            get { return "OLT Multi Part Autonomous Test"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public override string Description
        {
            get { return "Test OLT multi-part message autonomous messages"; }
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public override ICategory Category
        {
            get { return Categories.Developer; }
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <value>The options.</value>
        public override MessageOptions Options
        {
            // Flagged as sending no response; the multi-part replies this test asks for are not
            // read through Send's response object.
            get { return MessageOptions.NoResponse; }
        }

        /// <summary>
        /// Gets the request converters describing how to convert a request of this message into
        /// another message.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gets the response converters describing how to convert a response of this message into
        /// another message.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gets all fields related to the message and its parts.
        /// </summary>
        /// <returns>All fields related to the message and its parts</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The request's only field is the list of part lengths, and the response has none.
            return new IFieldDescriptor[] 
            {
                new ResponseLengthsRequestFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets the request fields.
        /// </summary>
        /// <returns>The request fields</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
                new ResponseLengthsRequestFieldDescriptor(),
            };
        }

    #region Nested type: ResponseLengthsRequestFieldDescriptor

        /// <summary>
        /// List-valued field; the same list instance lives on the request, and setting it must keep
        /// the same bounds.
        /// </summary>
        private class ResponseLengthsRequestFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "ResponseLengths"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Response Lengths"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "The total size of the message to be split up and returned (the sum of these values)"; }
            }


            /// <summary>
            /// Gets the list info for this field.
            /// </summary>
            /// <returns>The list info for this field</returns>
            public override IListFieldInfo GetListInfo()
            {
                // Every argument is left at its default, so this field sets no minimum or maximum
                // count and no item descriptor or default item.
                return new ListFieldInfo<ushort>
                (
                    default(int?),
                    default(int?),
                    default(IFieldDescriptor),
                    default(object)
                );
            }

            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override BoundedList<ushort> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof(OltMultiPartAutonomousTestRequest).IsAssignableFrom(parent.GetType()))
                    return ((OltMultiPartAutonomousTestRequest)parent).ResponseLengths;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, BoundedList<ushort> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof(OltMultiPartAutonomousTestRequest).IsAssignableFrom(parent.GetType()))
                    ((OltMultiPartAutonomousTestRequest)parent).ResponseLengths = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    #endregion
    }

    /// <summary>
    /// Test of oltMultiPartAutonomousTest message
    /// </summary>
    public sealed class OltMultiPartAutonomousTestRequest : PackableBase, IMessageRequest, IEquatable<OltMultiPartAutonomousTestRequest>
    {
        /// <summary>
        /// Sum of these values sets the total reply size; each entry is packed as a two-byte ushort
        /// with no count prefix.
        /// </summary>
        private BoundedList<ushort> responseLengths;

        /// <summary>
        /// Initializes a new instance of the <see cref="OltMultiPartAutonomousTestRequest"/> class.
        /// </summary>
        public OltMultiPartAutonomousTestRequest()
        {
			// Starts empty; the bounds of this first list become the ones every later list given
			// to the setter must match.
			responseLengths = new BoundedList<ushort>(); 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltMultiPartAutonomousTestRequest"/> class.
        /// </summary>
        /// <param name="responseLengths">The total size of the message to be split up and returned (the sum of these values)</param>
        public OltMultiPartAutonomousTestRequest(IEnumerable<ushort> responseLengths)
           : this()
        {
            // Adds to the empty list made by this(), so the bounds stay those of the default list.
            ResponseLengths.AddRange(responseLengths);
        }

        /// <summary>
        /// The total size of the message to be split up and returned (the sum of these values)
        /// </summary>
        public BoundedList<ushort> ResponseLengths
        {
            get { return responseLengths; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Only lists with the same MinimumEntries and MaximumEntries are accepted, so
                // replacing the list cannot loosen or tighten its bounds.
                if ((value.MinimumEntries != responseLengths.MinimumEntries) || (value.MaximumEntries != responseLengths.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                // Keeps the given list itself, so later changes by the caller show up in this
                // request.
                responseLengths = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            // 0x0147 is 327, matching the descriptor's MessageID; the response reports the same.
            get { return 0x0147; }
        }
        /// <summary>
        /// Sends this request and gets the result
        /// </summary>
        /// <param name="olt">The instance of OltCommunication to use to send.</param>
        /// <returns>The response from the message</returns>
        /// <remarks>This is a synchronous call that blocks while waiting for a response.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new OltMultiPartAutonomousTestResponse()));
        }

        /// <summary>
        /// Sends this request and gets the result synchronously, blocking while waiting for response.
        /// </summary>
        /// <param name="olt">The instance of OltCommunication to use to send.</param>
        /// <param name="timeout">The timeout</param>
        /// <returns>The response from the message</returns>
        /// <remarks>This is a synchronous call that blocks while waiting for a response.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new OltMultiPartAutonomousTestResponse(), timeout));
        }

        /// <summary>
        /// Sends this request and gets the result
        /// </summary>
        /// <param name="olt">The instance of OltCommunication to use to send.</param>
        /// <param name="timeoutMs">The timeout in milliseconds.</param>
        /// <returns>The response from the message</returns>
        /// <remarks>This is a synchronous call that blocks while waiting for a response.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new OltMultiPartAutonomousTestResponse(), timeoutMs));
        }


        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public bool Equals(OltMultiPartAutonomousTestRequest other)
        {
            if ((object)other == null) return false;
            // Compares entries only; the null check uses an object cast so no overloaded ==
            // operator is called.
            return responseLengths.EntriesEqual(other.ResponseLengths);
        }

        /// <summary>
        /// Packs the current instance into a specific writer.
        /// </summary>
        /// <param name="writer">The writer to write the data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes only the raw values with no length prefix; the receiver takes the count from
            // the byte length. Example: entries 100 and 200 pack to 4 bytes.
            for (int index1 = 0; index1 < responseLengths.Count; index1++)
            {
                writer.Write(responseLengths[index1]);
            }
        }

        /// <summary>
        /// Sets the current instance with the data from a reader.
        /// </summary>
        /// <param name="reader">The reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Clears first so unpacking into a reused request does not append to old entries.
            ResponseLengths.Clear();
            // Reads until the end of the underlying stream, so the stream must hold only this
            // body. An odd trailing byte makes ReadUInt16 throw EndOfStreamException.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                ushort item1 = reader.ReadUInt16();
                ResponseLengths.Add(item1);
            }
        }

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public int GetByteLength()
        {
            int count = 0;
            // Two bytes per entry: three entries give 6 bytes, an empty list gives 0.
            count += (sizeof(ushort) * responseLengths.Count);
            return count;
        }

        /// <summary>
        /// Creates a shallow copy of this instance.
        /// </summary>
        /// <returns>The clone</returns>
        public OltMultiPartAutonomousTestRequest Clone()
        {
            var result = new OltMultiPartAutonomousTestRequest();
            // The clone gets its own copy of the list from Clone(), with the same bounds, so the
            // setter check passes.
            result.ResponseLengths = responseLengths.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    #region Nested type: SendResult

        /// <summary>
        /// Result for sending this request
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The success branch is empty; the result only adds typed accessors over the base
                // response.
                if (IsSuccess)
                {
                }
            }

            /// <summary>
            /// Gets the request that was associated with this result.
            /// </summary>
            /// <value>The request.</value>
            public new OltMultiPartAutonomousTestRequest Request
            {
                // The cast assumes the base request is this type; any other type throws
                // InvalidCastException.
                get { return (OltMultiPartAutonomousTestRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response from this call.
            /// </summary>
            /// <value>The response.</value>
            public new OltMultiPartAutonomousTestResponse Response
            {
                get { return (OltMultiPartAutonomousTestResponse)base.Response; }
            }
        }
    #endregion

    }

    /// <summary>
    /// Response for the oltMultiPartAutonomousTest  test
    /// </summary>
    public sealed class OltMultiPartAutonomousTestResponse : PackableBase, IMessageResponse, IEquatable<OltMultiPartAutonomousTestResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OltMultiPartAutonomousTestResponse"/> class.
        /// </summary>
        public OltMultiPartAutonomousTestResponse()
        {
        }


        ushort IMessagePart.MessageID
        {
            get { return 0x0147; }
        }


        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public bool Equals(OltMultiPartAutonomousTestResponse other)
        {
            // The response has no fields, so any two non-null instances are equal.
            if ((object)other == null) return false;
            return true;
        }

        /// <summary>
        /// Packs the current instance into a specific writer.
        /// </summary>
        /// <param name="writer">The writer to write the data to</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Sets the current instance with the data from a reader.
        /// </summary>
        /// <param name="reader">The reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public int GetByteLength()
        {
            // The response body is empty on the wire, so its length is always 0.
            int count = 0;
            return count;
        }

        /// <summary>
        /// Creates a shallow copy of this instance.
        /// </summary>
        /// <returns>The clone</returns>
        public OltMultiPartAutonomousTestResponse Clone()
        {
            var result = new OltMultiPartAutonomousTestResponse();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

}
