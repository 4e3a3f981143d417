using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Attributes;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the PIO test message
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal sealed class PioTestDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Gets the type of the request for this message.
        /// </summary>
        /// <value>The type of the request.</value>
        public override Type RequestType
        {
            get { return typeof (PioTestRequest); }
        }

        /// <summary>
        /// Gets the type of the response for this message.
        /// </summary>
        /// <value>The type of the response.</value>
        public override Type ResponseType
        {
            get { return typeof (PioTestResponse); }
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public override ushort MessageID
        {
            get { return 326; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>The short name.</value>
        public override string ShortName
        {
            get { return "PioTest"; }
        }

        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>The long name.</value>
        public override string LongName
        {
            get { return "PIO Test"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public override string Description
        {
            get { return "PIO test"; }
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
            // Marked as sending no response, even though a PioTestResponse is still passed to Send
            // and the SendResult exposes it.
            get { return (MessageOptions.NoResponse); }
        }

        /// <summary>
        /// Gets the request converters describing how to convert a request of this message into
        /// another message.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters: this developer test cannot be turned into any other message.
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Gets the response converters describing how to convert a response of this message into
        /// another message.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Gets all fields related to the message and its parts.
        /// </summary>
        /// <returns>All fields related to the message and its parts</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Order here matches the order Pack writes the fields: Stuff, Align, FrameLen, AddTag.
            return new IFieldDescriptor[]
                   {
                       new StuffRequestFieldDescriptor(),
                       new AlignRequestFieldDescriptor(),
                       new FrameLenRequestFieldDescriptor(),
                       new AddTagRequestFieldDescriptor(),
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
                       new StuffRequestFieldDescriptor(),
                       new AlignRequestFieldDescriptor(),
                       new FrameLenRequestFieldDescriptor(),
                       new AddTagRequestFieldDescriptor(),
                   };
        }

        #region Nested type: StuffRequestFieldDescriptor

        /// <summary>
        /// Boolean field that maps straight onto PioTestRequest.Stuff; any other parent type throws
        /// ArgumentException.
        /// </summary>
        private class StuffRequestFieldDescriptor : FieldDescriptor<bool>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "Stuff"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Stuff"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "Stuff 3711 stuffing tag?"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override bool GetValue(object parent)
            {
                // Null is rejected first; only a PioTestRequest (or a subtype) is accepted.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    return ((PioTestRequest) parent).Stuff;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    ((PioTestRequest) parent).Stuff = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Nested type: AlignRequestFieldDescriptor

        /// <summary>
        /// One-byte field; any 0 to 255 value is accepted with no range check.
        /// </summary>
        private class AlignRequestFieldDescriptor : FieldDescriptor<byte>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "Align"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Align"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "Stuff alignment offset?"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    return ((PioTestRequest) parent).Align;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    ((PioTestRequest) parent).Align = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Nested type: FrameLenRequestFieldDescriptor

        /// <summary>
        /// Two-byte field; the whole 0 to 65535 range is accepted as is.
        /// </summary>
        private class FrameLenRequestFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "FrameLen"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Frame Len"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "Length of frame to send?"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    return ((PioTestRequest) parent).FrameLen;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    ((PioTestRequest) parent).FrameLen = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Nested type: AddTagRequestFieldDescriptor

        /// <summary>
        /// Per the description, zero means no tag is inserted; any nonzero value is taken as the
        /// VLAN id, with no range check here.
        /// </summary>
        private class AddTagRequestFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "AddTag"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Add Tag"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "If non zero this is the VLAN id to insert"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    return ((PioTestRequest) parent).AddTag;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (PioTestRequest).IsAssignableFrom(parent.GetType()))
                    ((PioTestRequest) parent).AddTag = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion
    }

    /// <summary>
    /// Performs a PIO test of the CPU LRW/SDMA write/read
    /// </summary>
    public sealed class PioTestRequest : PackableBase, IMessageRequest, IEquatable<PioTestRequest>
    {
        /// <summary>
        /// Wire layout is 6 bytes: bool (1), byte (1), ushort (2), ushort (2), in this order.
        /// </summary>
        private bool stuff;
        private byte align;
        private ushort frameLen;
        private ushort addTag;

        /// <summary>
        /// Initializes a new instance of the <see cref="PioTestRequest"/> class.
        /// </summary>
        public PioTestRequest()
        {
            // Defaults give an all-zero request: no stuffing, zero alignment, zero length and no
            // added tag.
            stuff = false;
            align = 0;
            frameLen = 0;
            addTag = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PioTestRequest"/> class.
        /// </summary>
        /// <param name="stuff">if set to <c>true</c> [stuff].</param>
        /// <param name="align">The align.</param>
        /// <param name="frameLen">Length of the frame.</param>
        /// <param name="addTag">The add tag.</param>
        public PioTestRequest(bool stuff, byte align, ushort frameLen, ushort addTag) : this()
        {
            // Assigns through the properties after the default constructor has run; the values
            // replace those defaults.
            Stuff = stuff;
            Align = align;
            FrameLen = frameLen;
            AddTag = addTag;
        }

        /// <summary>
        /// Stuff 3711 stuffing tag?
        /// </summary>
        public bool Stuff
        {
            get { return stuff; }
            set { stuff = value; }
        }

        /// <summary>
        /// Stuff alignment offset?
        /// </summary>
        public byte Align
        {
            get { return align; }
            set { align = value; }
        }

        /// <summary>
        /// Length of frame to send?
        /// </summary>
        public ushort FrameLen
        {
            get { return frameLen; }
            set { frameLen = value; }
        }

        /// <summary>
        /// If non zero this is the VLAN id to insert
        /// </summary>
        public ushort AddTag
        {
            get { return addTag; }
            set { addTag = value; }
        }

        ushort IMessagePart.MessageID
        {
            // 0x0146 is 326, matching the descriptor's MessageID; the request and response must
            // both report it for pairing.
            get { return 0x0146; }
        }

        /// <summary>
        /// Sends this request and gets the result
        /// </summary>
        /// <param name="olt">The instance of OltCommunication to use to send.</param>
        /// <returns>The response from the message</returns>
        /// <remarks>This is a synchronous call that blocks while waiting for a response.</remarks>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into; the call
            // blocks until it returns.
            return new SendResult(olt.Send(this, new PioTestResponse()));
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
            // Same as the plain Send, but gives up after the given TimeSpan.
            return new SendResult(olt.Send(this, new PioTestResponse(), timeout));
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
            // Same as the plain Send, with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new PioTestResponse(), timeoutMs));
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public bool Equals(PioTestRequest other)
        {
            // Cast to object so the null test never calls an overloaded == operator; all four
            // fields must match.
            if ((object) other == null) return false;
            return Stuff.Equals(other.Stuff) && Align.Equals(other.Align) && frameLen.Equals(other.frameLen) &&
                   addTag.Equals(other.addTag);
        }

        /// <summary>
        /// Packs the current instance into a specific writer.
        /// </summary>
        /// <param name="writer">The writer to write the data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the bool as one byte and each ushort as two little-endian bytes,
            // giving the 6 bytes counted in GetByteLength.
            writer.Write(Stuff);
            writer.Write(Align);
            writer.Write(frameLen);
            writer.Write(addTag);
        }

        /// <summary>
        /// Sets the current instance with the data from a reader.
        /// </summary>
        /// <param name="reader">The reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Must read in the exact order and widths Pack writes; swapping any two fields would
            // misalign all the later ones.
            Stuff = reader.ReadBoolean();
            Align = reader.ReadByte();
            frameLen = reader.ReadUInt16();
            addTag = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public int GetByteLength()
        {
            // Fixed size: 1 + 1 + 2 + 2 = 6 bytes, and no field varies in length.
            int count = 0;
            count += sizeof (bool);
            count += sizeof (byte);
            count += sizeof (ushort);
            count += sizeof (ushort);
            return count;
        }

        /// <summary>
        /// Creates a shallow copy of this instance.
        /// </summary>
        /// <returns>The clone</returns>
        public PioTestRequest Clone()
        {
            // All fields are value types, so this copy is fully independent of the source.
            var result = new PioTestRequest();
            result.Stuff = Stuff;
            result.Align = Align;
            result.frameLen = frameLen;
            result.addTag = addTag;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Result for sending this request
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The success branch is empty, so the result only wraps the base response and adds
                // typed accessors.
                if (IsSuccess)
                {
                }
            }

            /// <summary>
            /// Gets the request that was associated with this result.
            /// </summary>
            /// <value>The request.</value>
            public new PioTestRequest Request
            {
                // The cast assumes the base request is a PioTestRequest; any other type throws
                // InvalidCastException.
                get { return (PioTestRequest) base.Request; }
            }

            /// <summary>
            /// Gets the response from this call.
            /// </summary>
            /// <value>The response.</value>
            public new PioTestResponse Response
            {
                // Typed view of the response object handed to Send.
                get { return (PioTestResponse) base.Response; }
            }
        }
    }

    /// <summary>
    /// The response for the PIO test
    /// </summary>
    public sealed class PioTestResponse : PackableBase, IMessageResponse, IEquatable<PioTestResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PioTestResponse"/> class.
        /// </summary>
        public PioTestResponse()
        {
        }


        /// <summary>
        /// Same ID as the request (0x0146 = 326), so the response pairs with it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0146; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public bool Equals(PioTestResponse other)
        {
            // The response has no fields, so any two non-null instances compare equal.
            if ((object) other == null) return false;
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
            // Empty body, so the length is always 0.
            int count = 0;
            return count;
        }

        /// <summary>
        /// Creates a shallow copy of this instance.
        /// </summary>
        /// <returns>The clone</returns>
        public PioTestResponse Clone()
        {
            var result = new PioTestResponse();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
