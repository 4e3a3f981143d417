/*
 * Sends a target port label and a multicast group list to an OLT as message 281, and reads back a
 * reply holding only the port label; a descriptor exposes both types to the message framework. A
 * caller builds the request and calls a Send overload. That overload pairs the request with a
 * fresh response and wraps the outcome in a SendResult, which throws if a successful reply names a
 * different port. Each type writes its fields in a fixed order that Unpack and GetByteLength
 * mirror, so the three must change together. The descriptor shares its field accessors with the
 * Add message types and converts each part into its Add counterpart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using TelbezoMulticastGroupListBase = Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupListBase;
using TelbezoMulticastGroupListUnknown = Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupListUnknown;
using TelbezoOnuPortLabel = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel;
using IMessageConverter = Ixnedex.Host.MessageFramework.IMessageConverter;
using IMessageRequest = Ixnedex.Host.MessageFramework.IMessageRequest;
using IMessageResponse = Ixnedex.Host.MessageFramework.IMessageResponse;
using SendMessageResponse = OltCommunicationLib.SendMessageResponse;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of message 281. Both property setters refuse null, so TargetPort and Groups are
    /// non-null after any constructor or setter completes.
    /// </summary>
    public sealed class DeleteTelbezoMulticastGroupsRequest : PackableBase, IMessageRequest, IEquatable<DeleteTelbezoMulticastGroupsRequest>
    {
        #region Fields
        /// <summary>
        /// Acts as the ID field: SendResult compares it with the port echoed in the reply.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Typed as the base list so Unpack can replace it with whatever concrete list StaticUnpack
        /// returns.
        /// </summary>
        private TelbezoMulticastGroupListBase groups;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new DeleteTelbezoMulticastGroupsRequest.
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest()
        {
            // Initialize all fields
            this.targetPort = new TelbezoOnuPortLabel();
            // The default list is the Unknown subtype; Unpack or the Groups setter may swap in
            // another subtype later.
            this.groups = new TelbezoMulticastGroupListUnknown();

        }

        /// <summary>
        /// Creates a new DeleteTelbezoMulticastGroupsRequest using the specified data.
        /// </summary>
        /// <param name="targetPort">Must be non-null.</param>
        /// <param name="groups">Must be non-null.</param>
        public DeleteTelbezoMulticastGroupsRequest(TelbezoOnuPortLabel targetPort, TelbezoMulticastGroupListBase groups)
            : this()
        {
            // Assigning through the properties, not the fields, makes a null argument throw
            // ArgumentNullException; the defaults built by this() are then discarded.
            this.TargetPort = targetPort;
            this.Groups = groups;
        }
        #endregion
        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // Refusing null here lets Pack, Equals, Clone and SendResult dereference the field
                // without checks.
                if (value == null) { throw new ArgumentNullException(); }
                this.targetPort = value;
            }
        }
        public TelbezoMulticastGroupListBase Groups
        {
            get { return this.groups; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.groups = value;
            }
        }
        #endregion
        #region IMessagePart Members
        /// <summary>
        /// The response returns the same ID, so both halves of the exchange are tagged 281.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 281; }
        }
        #endregion // IMessagePart Members

        #region Sending
        /// <summary>
        /// Send this DeleteTelbezoMulticastGroupsRequest using the standard settings of OltCommunication.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt)
        {
            // A new empty response is created on each call and handed to olt.Send together with
            // this request.
            var response = new DeleteTelbezoMulticastGroupsResponse();
            var result = olt.Send(this, response);
            // The port check runs while SendResult is constructed, so an IDFieldMismatchException
            // surfaces from this Send call itself.
            return new SendResult(result);
        }

        /// <summary>
        /// Send this DeleteTelbezoMulticastGroupsRequest using the standard settings for OltCommunication with a specified timeout.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <param name="timeout">The duration to wait before timing out.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var response = new DeleteTelbezoMulticastGroupsResponse();
            var result = olt.Send(this, response, timeout);
            // Same flow as the overload without a timeout; only the TimeSpan passed to olt.Send
            // differs.
            return new SendResult(result);
        }

        /// <summary>
        /// Send this DeleteTelbezoMulticastGroupsRequest using the standard settings for OltCommunication with a specified timeout.
        /// </summary>
        /// <param name="olt">The OLT through which to send the request.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait before timing out.</param>
        /// <returns>Information about the success of the send.</returns>
        public SendResult Send(global::OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var response = new DeleteTelbezoMulticastGroupsResponse();
            var result = olt.Send(this, response, timeoutMs);
            // Same flow again, with the timeout given in milliseconds.
            return new SendResult(result);
        }

        /// <summary>
        /// Narrows the base result to this message's request and response types and checks, on
        /// construction, that the reply echoes the requested port.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && // Make sure all information is valid first
                    !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    // The exception leaves the constructor, so a send reported as successful still
                    // reaches the caller as an exception when the requested port and the replied
                    // port differ.
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! TargetPort value was {0}, is now {1}",
                        this.Request.TargetPort,
                        this.Response.TargetPort));
                }
            }

            /// <summary>
            /// The casts hold because each Send overload passes this request together with a
            /// DeleteTelbezoMulticastGroupsResponse.
            /// </summary>
            public new DeleteTelbezoMulticastGroupsRequest Request
            {
                get { return (DeleteTelbezoMulticastGroupsRequest)base.Request; }
            }

            public new DeleteTelbezoMulticastGroupsResponse Response
            {
                get { return (DeleteTelbezoMulticastGroupsResponse)base.Response; }
            }
        }
        #endregion // Sending

        #region Equality Members

        /// <summary>
        /// Compares field by field using each member's own Equals; a null argument gives false
        /// instead of throwing.
        /// </summary>
        public bool Equals(DeleteTelbezoMulticastGroupsRequest other)
        {
            if (other == null) { return false; }
            return
                this.TargetPort.Equals(other.TargetPort) && this.Groups.Equals(other.Groups);
        }
        #endregion // Equality Members
        #region Packing

        /// <summary>
        /// The wire layout is the port label immediately followed by the group list. Unpack reads
        /// in the same order, so reordering one breaks the other.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            this.Groups.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
            // The port label is filled in place, but the list is replaced by the one StaticUnpack
            // reads, so the incoming bytes decide the concrete list subtype. If StaticUnpack
            // returns null, the setter throws.
            this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
        }

        /// <summary>
        /// Sums the parts' own lengths in Pack order; for example, a label that packs to 3 bytes
        /// and a list that packs to 10 give 13.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += this.TargetPort.GetByteLength();
            length += this.Groups.GetByteLength();
            return length;
        }
        /// <summary>
        /// Deep copy: each field is cloned and stored through the setters, so a null from a
        /// member's Clone throws. The Groups clone is cast back to the base list type.
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest Clone()
        {
            var clone = new DeleteTelbezoMulticastGroupsRequest();
            clone.TargetPort = this.TargetPort.Clone();
            clone.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
            return clone;
        }

        /// <summary>
        /// Explicit ICloneable implementation; returns the typed deep copy as Object.
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Copies the port and the list into a new Add request as clones, so later edits to either
        /// message leave the other unchanged.
        /// </summary>
        public AddTelbezoMulticastGroupsRequest ToAddRequest()
        {
            var converted = new AddTelbezoMulticastGroupsRequest();
            converted.TargetPort = this.TargetPort.Clone();
            converted.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
            return converted;
        }
        #endregion // Packing

    }

    /// <summary>
    /// Reply to message 281. It carries only the port label, which SendResult checks against the
    /// request.
    /// </summary>
    public sealed class DeleteTelbezoMulticastGroupsResponse : PackableBase, IMessageResponse, IEquatable<DeleteTelbezoMulticastGroupsResponse>
    {
        #region Fields
        private TelbezoOnuPortLabel targetPort; // Identifies the ONU port
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new DeleteTelbezoMulticastGroupsResponse.
        /// </summary>
        public DeleteTelbezoMulticastGroupsResponse()
        {
            // Initialize all fields
            this.targetPort = new TelbezoOnuPortLabel();

        }
        #endregion
        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.targetPort = value;
            }
        }
        #endregion
        #region IMessagePart Members
        /// <summary>
        /// Matches the request's ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 281; }
        }
        #endregion // IMessagePart Members
        #region Equality Members

        public bool Equals(DeleteTelbezoMulticastGroupsResponse other)
        {
            if (other == null) { return false; }
            return
                this.TargetPort.Equals(other.TargetPort);
        }
        #endregion // Equality Members
        #region Packing

        /// <summary>
        /// The wire form is the port label alone; Unpack fills it in place, and GetByteLength
        /// equals the label's length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += this.TargetPort.GetByteLength();
            return length;
        }
        public DeleteTelbezoMulticastGroupsResponse Clone()
        {
            var clone = new DeleteTelbezoMulticastGroupsResponse();
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        /// <summary>
        /// Explicit ICloneable implementation; returns the typed deep copy as Object.
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Builds an Add response holding a cloned copy of this port label.
        /// </summary>
        public AddTelbezoMulticastGroupsResponse ToAddResponse()
        {
            var converted = new AddTelbezoMulticastGroupsResponse();
            converted.TargetPort = this.TargetPort.Clone();
            return converted;
        }
        #endregion // Packing

    }

    /// <summary>
    /// Describes message 281 to the framework: its two types, ID, names, category, converters and
    /// field lists.
    /// </summary>
    internal sealed class DeleteTelbezoMulticastGroupsDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Members

        public override Type RequestType => typeof(DeleteTelbezoMulticastGroupsRequest);

        public override Type ResponseType => typeof(DeleteTelbezoMulticastGroupsResponse);

        public override UInt16 MessageID => 281;

        public override String ShortName => "DeleteTelbezoMulticastGroups";

        public override String LongName => "TELBEZO Delete Multicast Groups";

        public override String Description => "Manage the list of multicast groups for an ONU "+"port";

        public override ICategory Category => Categories.Telbezo;

        /// <summary>
        /// Each read builds a new one-element array. Its converter carries a display label and the
        /// ID 280, and calls the ToAddRequest adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                var converters = new IMessageConverter[1];
                converters[0] = new global::Ixnedex.Host.MessageFramework.MessageConverter<
                        DeleteTelbezoMulticastGroupsRequest,
                        AddTelbezoMulticastGroupsRequest>(
                         "To TELBEZO Add Multicast Groups Request",
                         280,
                         ToAddRequest);
                return converters;
            }
        }

        /// <summary>
        /// Same pattern as RequestConverters, mapping a response through ToAddResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var converters = new IMessageConverter[1];
                converters[0] = new global::Ixnedex.Host.MessageFramework.MessageConverter<
                        DeleteTelbezoMulticastGroupsResponse,
                        AddTelbezoMulticastGroupsResponse>(
                         "To TELBEZO Add Multicast Groups Response",
                         280,
                         ToAddResponse);
                return converters;
            }
        }

        /// <summary>
        /// Static adapters passed to the converters; each forwards to the conversion method on its
        /// source instance.
        /// </summary>
        private static AddTelbezoMulticastGroupsRequest ToAddRequest(DeleteTelbezoMulticastGroupsRequest source)
        {
            return source.ToAddRequest();
        }
        private static AddTelbezoMulticastGroupsResponse ToAddResponse(DeleteTelbezoMulticastGroupsResponse source)
        {
            return source.ToAddResponse();
        }


        /// <summary>
        /// Lists TargetPort before Groups, matching the Pack order; GetRequestFields returns the
        /// same pair.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor(),
                new GroupsRequestFieldDescriptor()
            };

            return fields;
        }

        /// <summary>
        /// TargetPort is the only ID field, the same field SendResult compares. It is also the only
        /// field the response carries, as GetResponseFields shows.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor()
            };

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor(),
                new GroupsRequestFieldDescriptor()
            };

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor()
            };

            return fields;
        }
        #endregion // MessageDescriptor Members
        #region Nested Field Classes

        /// <summary>
        /// Reads and writes TargetPort on four types, the Add and Delete requests and responses, so
        /// one descriptor serves both message families.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            #region FieldDescriptor<TelbezoOnuPortLabel> Members

            public override String ShortName => "TargetPort";

            public override String LongName => "Target Port";

            public override String Description => "Target ONU port";

            /// <summary>
            /// Tests the accepted types in a fixed order and returns the TargetPort of the first
            /// match. A null parent throws ArgumentNullException.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(AddTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddTelbezoMulticastGroupsRequest)parent).TargetPort;
                }
                if (parent != null && typeof(AddTelbezoMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddTelbezoMulticastGroupsResponse)parent).TargetPort;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteTelbezoMulticastGroupsRequest)parent).TargetPort;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteTelbezoMulticastGroupsResponse)parent).TargetPort;
                }
                // Reached for a non-null parent of none of the four types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the target's TargetPort setter, so a null value throws
            /// ArgumentNullException there. The type tests run in the same order as GetValue.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(AddTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddTelbezoMulticastGroupsRequest)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(AddTelbezoMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddTelbezoMulticastGroupsResponse)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteTelbezoMulticastGroupsRequest)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteTelbezoMulticastGroupsResponse)parent).TargetPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion // FieldDescriptor<TelbezoOnuPortLabel> Members
        }

        /// <summary>
        /// Only the two request types carry Groups, so a response passed here falls through to the
        /// ArgumentException.
        /// </summary>
        private class GroupsRequestFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase>
        {
            #region FieldDescriptor<TelbezoMulticastGroupListBase> Members

            public override String ShortName => "Groups";

            public override String LongName => "Groups";

            public override String Description => "List of multicast groups";

            /// <summary>
            /// Tests an Add request before a Delete request; a null parent throws
            /// ArgumentNullException.
            /// </summary>
            public override TelbezoMulticastGroupListBase GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(AddTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddTelbezoMulticastGroupsRequest)parent).Groups;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteTelbezoMulticastGroupsRequest)parent).Groups;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the Groups setter, which rejects a null list.
            /// </summary>
            public override void SetValue(object parent, TelbezoMulticastGroupListBase value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(AddTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddTelbezoMulticastGroupsRequest)parent).Groups = value;
                    return;
                }
                if (parent != null && typeof(DeleteTelbezoMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteTelbezoMulticastGroupsRequest)parent).Groups = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion // FieldDescriptor<TelbezoMulticastGroupListBase> Members
        }
        #endregion // Nested Field Classes
    }
}
