using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    // Start hand-written code 1
    // End hand-written code 1

    public class DeleteOltIPMulticastGroupsRequest : PackableNotifyBase, IMessageRequest,
        IEquatable<DeleteOltIPMulticastGroupsRequest>
    {
        // Start hand-written code 2
        // End hand-written code 2
        
        #region Fields
        private BoundedList<IgmpOneGroupLeave> groups;
        #endregion

        #region Constructors
        /// <summary>
        /// The list bounds set here become fixed, because the Groups setter rejects any list whose
        /// bounds differ.
        /// </summary>
        public DeleteOltIPMulticastGroupsRequest()
            : base()
        {
            // Groups is never null from this point on, so Pack and Unpack can use it without a
            // check.
            this.groups = new BoundedList<IgmpOneGroupLeave>();
            // Start hand-written code 4
            // End hand-written code 4
        }

        // Start hand-written code 5
        // End hand-written code 5

        public DeleteOltIPMulticastGroupsRequest(
            IEnumerable<IgmpOneGroupLeave> groups)
            : this()
        {
            // The entries are appended to the bounded list created by the default constructor.
            this.Groups.AddRange(groups);
        }
        /// <summary>
        /// Called with no arguments, this gives a request with no groups, and that request packs to
        /// zero bytes.
        /// </summary>
        public DeleteOltIPMulticastGroupsRequest(
            params IgmpOneGroupLeave[] groups)
            : this()
        {
            // These entries are added to the existing list, which is not replaced.
            this.Groups.AddRange(groups);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/sets the Groups value.
        /// </summary>
        /// <calculatedcomplexity>0.098 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public BoundedList<IgmpOneGroupLeave> Groups
        {
            // This returns the stored list itself, so any change through the returned reference
            // changes the message.
            get { return this.groups; }
            set
            {
                // Assigning the current list again does nothing and raises no change event.
                if (value == this.Groups)
                    return;

                // The null check comes before the bounds check, which reads properties on value.
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entry counts, so the
                // limits of the list cannot be changed through this setter.
                if (value.MinimumEntries != this.groups.MinimumEntries || value.MaximumEntries != this.groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                // The given list is stored without a copy and is shared with the caller.
                this.groups = value;
                // The change event is raised only after the new list is in place.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion

        #region ImicMessagePart Members
        /// <summary>
        /// Both the request and the response use 344. The descriptor also registers 344.
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 344; } }

        #endregion

        #region Send
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The response is empty, so unlike the ONU message no ID check follows.
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupsResponse()));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Errors recorded by TrySend are rethrown here.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The TimeSpan is passed through to the link.
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupsResponse(), timeout));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // This overload also rethrows the recorded errors.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the request, response, status, and any parsing errors that occurred.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The wait is given in milliseconds and passed on unchanged.
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupsResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempts to send a <see cref="DeleteOltIPMulticastGroupsRequest"/> to an OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> instance that represents the OLT communication link.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds. To specify different values for send and receive timeouts, overload with an additional parameter.</param>
        /// <returns>A <see cref="SendResult"/> object containing the response.</returns>
        /// <exception cref="MessageFormatException">The response was malformed, or an invalid list count or discriminant was received.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Any recorded errors are thrown from here.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Contains the result of sending one <see cref="DeleteOltIPMulticastGroupsRequest"/>.
        /// </summary>
        /// <calculatedcomplexity>0.059 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public class SendResult : SendMessageResponse
        {
            #region Constructors
            /// <summary>
            /// There is no ID field to check, because the response has no content.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result) 
            {
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the strongly typed request sent.
            /// </summary>
            public new DeleteOltIPMulticastGroupsRequest Request
            {
                // The cast holds because this class always sends this request type.
                get { return (DeleteOltIPMulticastGroupsRequest)base.Request; }
            }

            /// <summary>
            /// Gets the strongly typed response received, or <value>null</value> if a response was not received.
            /// </summary>
            public new DeleteOltIPMulticastGroupsResponse Response
            {
                // This is null when no reply arrived.
                get { return (DeleteOltIPMulticastGroupsResponse)base.Response; }
            }
            #endregion
        }
        #endregion

        #region IEquatable<DeleteOltIPMulticastGroupsRequest> Members
        /// <summary>
        /// Indicates whether this instance and a specified <see cref="DeleteOltIPMulticastGroupsRequest"/> are equal.
        /// </summary>
        /// <param name="other">Another DeleteOltIPMulticastGroupsRequest to compare to.</param>
        /// <returns><value>true</value> if the two instances are equal; otherwise, <value>false</value>.</returns>
        public bool Equals(DeleteOltIPMulticastGroupsRequest other)
        {
            // Equality depends only on the entries in Groups.
            if (other == null)
                return false;

            // EntriesEqual compares the items in the two lists. The list bounds and the list
            // reference do not take part.
            return this.Groups.EntriesEqual(other.Groups);
        }
        #endregion

        #region IMicBytePackable Members
        /// <summary>
        /// Serializes this instance to binary form.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to serialize to.</param>
        /// <calculatedcomplexity>0.012 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public override void Pack(BinaryWriter writer)
        {
            // Start hand-written code 7
            // End hand-written code 7
            for (int i = 0; i < this.Groups.Count; i++)
            {
                // Entries are written one after another with no count in front. The reader finds
                // the end of the list from the end of the stream.
                this.Groups[i].Pack(writer);
            }
            // Start hand-written code 8
            // End hand-written code 8
        }

        /// <summary>
        /// Deserializes this instance from binary form.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
        /// <calculatedcomplexity>0.170 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public override void Unpack(BinaryReader reader)
        {
            // Start hand-written code 10
            // End hand-written code 10

            try
            {
                // The list is cleared first, so unpacking replaces entries instead of adding to
                // them.
                this.Groups.Clear();
                // Unpacking reads entries until the stream ends. Any other data after the groups
                // would be read as more entries.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // A new item is made for each entry so the list holds separate objects.
                    IgmpOneGroupLeave item = new IgmpOneGroupLeave();
                    // If an entry is cut short, this throws. Only MessageUnpackException is
                    // wrapped with the Groups path; other exceptions pass through unchanged.
                    item.Unpack(reader);
                    // Add goes through the bounded list and may enforce its maximum entry count.
                    this.Groups.Add(item);
                }
            }
            catch (MessageUnpackException exc) { throw new MessageUnpackException("Groups", exc.FailurePath); }
            // Start hand-written code 11
            // End hand-written code 11
        }

        /// <summary>
        /// Returns the exact number of bytes that <see cref="Pack(BinaryWriter)"/> will write when called.
        /// </summary>
        /// <calculatedcomplexity>0.012 (low)</calculatedcomplexity>
        /// <handwrittencomplexity>none</handwrittencomplexity>
        public virtual int GetByteLength()
        {
            // An empty list gives 0 bytes. There is no count prefix.
            int length = 0;
            for (int i = 0; i < this.Groups.Count; i++)
            {
                // The total is the sum of the entry sizes. For example, three entries of n bytes
                // each give 3n bytes.
                length += ((IHasByteLength)this.Groups[i]).GetByteLength();
            }

            // The result must equal the number of bytes Pack writes.
            return length;
        }
        #endregion

        #region IPackable Members
        #endregion

        #region Clone
        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance that contains the same values as this instance.</returns>
        public DeleteOltIPMulticastGroupsRequest Clone()
        {
            // The fresh instance has default bounds. The cloned list must match them, or the
            // setter throws.
            DeleteOltIPMulticastGroupsRequest x = new DeleteOltIPMulticastGroupsRequest();

            // Groups.Clone copies the entries and the bounds of the list.
            x.Groups = Groups.Clone();

            // The copy shares no list with the original.
            return x;
        }
        /// <summary>
        /// This returns the typed clone to ICloneable callers.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversions
        #endregion
    }

    /// <summary>
    /// The response has no fields. Its only role is to confirm that message 344 arrived.
    /// </summary>
    public class DeleteOltIPMulticastGroupsResponse : PackableNotifyBase, IMessageResponse,
        IEquatable<DeleteOltIPMulticastGroupsResponse>
    {
        // Start hand-written code 13
        // End hand-written code 13
        
        #region Fields
        #endregion

        #region Constructors
        public DeleteOltIPMulticastGroupsResponse()
            : base()
        {
            // Start hand-written code 15
            // End hand-written code 15
        }

        // Start hand-written code 16
        // End hand-written code 16
        #endregion

        #region Properties
        #endregion

        #region ImicMessagePart Members
        ushort IMessagePart.MessageID
        { get { return 344; } }

        #endregion

        #region IEquatable<DeleteOltIPMulticastGroupsResponse> Members
        /// <summary>
        /// Indicates whether this instance and a specified <see cref="DeleteOltIPMulticastGroupsResponse"/> are equal.
        /// </summary>
        /// <param name="other">Another DeleteOltIPMulticastGroupsResponse to compare to.</param>
        /// <returns><value>true</value> if the two instances are equal; otherwise, <value>false</value>.</returns>
        public bool Equals(DeleteOltIPMulticastGroupsResponse other)
        {
            // Any two responses that are not null compare as equal, because there is nothing to
            // compare.
            if (other == null)
                return false;

            // The response has no state, so it is always equal.
            return true;
        }
        #endregion

        #region IMicBytePackable Members
        /// <summary>
        /// Serializes this instance to binary form.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Start hand-written code 27
            // End hand-written code 27
        }

        /// <summary>
        /// Deserializes this instance from binary form.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Start hand-written code 30
            // End hand-written code 30
        }

        /// <summary>
        /// Returns the exact number of bytes that <see cref="Pack(BinaryWriter)"/> will write when called.
        /// </summary>
        public virtual int GetByteLength()
        {
            // The response packs to zero bytes.
            int length = 0;

            // The result is always 0, which matches Pack writing nothing.
            return length;
        }


        #endregion

        #region IPackable Members
        #endregion

        #region Clone
        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance that contains the same values as this instance.</returns>
        public DeleteOltIPMulticastGroupsResponse Clone()
        {
            // There is no state to copy.
            DeleteOltIPMulticastGroupsResponse x = new DeleteOltIPMulticastGroupsResponse();

            // A new empty instance is all the copy needs.
            return x;
        }
        /// <summary>
        /// This is the explicit ICloneable path.
        /// </summary>
        object System.ICloneable.Clone()
        {
            // It forwards to the typed Clone.
            return Clone();
        }
        #endregion

        #region Conversions
        #endregion
    }


    /// <summary>
    /// This registers message 344 with no converters and a single Groups field.
    /// </summary>
    internal class DeleteOltIPMulticastGroupsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 344 here must match MessageID on both message classes.
        /// </summary>
        public DeleteOltIPMulticastGroupsDescriptor()
            : base(
                typeof(DeleteOltIPMulticastGroupsRequest),
                typeof(DeleteOltIPMulticastGroupsResponse),
                344,
                "DeleteOltIPMulticastGroups",
                @"Delete OLT IP Multicast Groups",
                @"OLT IGMP groups by group delete/leave",
                Categories.Igmp)
        {
        }
        
        /// <summary>
        /// No other message shares this layout, so the list is empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array is returned on each access.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// The response has no fields, so there is nothing to convert.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This array is always empty.
                return new IMessageConverter[]
                {
                };
            }
        }
        
        #region Converters
        // Start hand-written code 31
        // End hand-written code 31
        #endregion
        
        #region Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Groups is the only field the request has.
            return new IFieldDescriptor[]
            {
                // Request/response fields
                new DeleteOltIPMulticastGroups_Request_GroupsFieldDescriptor(),
            };
        }
        #endregion

        #region Request Fields
        /// <summary>
        /// Only request fields are listed. The response has none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The single entry is Groups.
            return new IFieldDescriptor[]
            {
                new DeleteOltIPMulticastGroups_Request_GroupsFieldDescriptor(),
            };
        }
        #endregion
    }
    /// <summary>
    /// The descriptor reads and writes Groups through the request's property, so the setter's null
    /// and bounds checks still apply.
    /// </summary>
    internal class DeleteOltIPMulticastGroups_Request_GroupsFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupLeave>, DeleteOltIPMulticastGroupsRequest>
    {
        /// <summary>
        /// The name, label and description are fixed strings.
        /// </summary>
        public DeleteOltIPMulticastGroups_Request_GroupsFieldDescriptor()
            : base(@"Groups", @"Groups", @"The IGMP groups in question")
        {
        }

        /// <summary>
        /// Every bound passed to ListFieldInfo is null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // The four values are passed to the framework as null.
            return new ListFieldInfo<IgmpOneGroupLeave>(null, null, null, null);
        }


        /// <summary>
        /// This returns the live list, not a copy.
        /// </summary>
        public override BoundedList<IgmpOneGroupLeave> GetValue(DeleteOltIPMulticastGroupsRequest parent)
        { return parent.Groups; }
        /// <summary>
        /// Assigning through the property runs its checks and raises its change event.
        /// </summary>
        public override void SetValue(DeleteOltIPMulticastGroupsRequest parent, BoundedList<IgmpOneGroupLeave> value)
        { parent.Groups = value; }
    }
}
