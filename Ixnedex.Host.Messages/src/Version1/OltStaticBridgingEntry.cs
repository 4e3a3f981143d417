/*
 * Defines the request and response messages that add a static OLT bridging entry for a link. A
 * descriptor registers them under message ID 0x0025 and converts them into the matching delete
 * messages under 0x0026. The request carries a Link and a TargetMac, the response only the Link.
 * Each part packs its fields in declaration order, and GetByteLength adds fixed per-field sizes.
 * Sending goes through OltCommunication.Send. On success, the nested SendResult checks that the
 * response's Link equals the request's Link, the one field the descriptor names as an ID field.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
#pragma warning disable 1591 //C# doesn't understand that using "Generated Code" makes this unnecessary


    #region Request-specific Code

    /// <summary>
    /// Defines the request inner members (i.e. the fields) present in both DeleteOltStaticBridgingEntryRequest and AddOltStaticBridgingEntryRequest, but not in any associated responses.
    /// If one changes, they both change in the same way.
    /// </summary>
    public class AddOltStaticBridgingEntryRequestBase : PackableNotifyBase, IEquatable<
        AddOltStaticBridgingEntryRequestBase>
    {
        /// <summary>
        /// Starts both fields with default objects so Pack, Unpack and Equals never meet a null
        /// field; Unpack reads into these existing objects.
        /// </summary>
        public AddOltStaticBridgingEntryRequestBase()
        {
            this.link = new LogLink();
            this.targetMac = new MacAddress();
        }
        public AddOltStaticBridgingEntryRequestBase(LogLink link, MacAddress targetMac)
            : this()
        {
            this.Link = link;
            this.TargetMac = targetMac;
        }

        private LogLink link;
        public LogLink Link
        {
            get { return link; }
            set
            {
                // The early return runs before the null check, so PropertyChanged is raised only
                // when == reports a different value.
                if (value == link) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        private MacAddress targetMac;
        public MacAddress TargetMac
        {
            get { return targetMac; }
            set
            {
                if (value == targetMac) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                targetMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }


        public bool Equals(AddOltStaticBridgingEntryRequestBase other)
        {
            if (other == null) return false;

            // Compares both fields through their own Equals methods; the other object must be
            // non-null but may be any subclass.
            return Link.Equals(other.Link) &&
            TargetMac.Equals(other.TargetMac);
        }



        /// <summary>
        /// Writes Link and then TargetMac with nothing of its own between or around them, so Unpack
        /// must read them in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            TargetMac.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is rewrapped here, adding Link to the failure path;
                // other exception types from Link.Unpack pass through unchanged.
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try
            {
                TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                // Any exception from TargetMac.Unpack is replaced by a MessageUnpackException
                // naming TargetMac, and the original error is dropped.
                throw new MessageUnpackException("TargetMac");
            }
        }
        /// <summary>
        /// Virtual so the concrete request can add bytes. Here the total is 10 + 6 = 16 bytes,
        /// constants that must match what LogLink and MacAddress pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            
            length += 10;//for the link
            length += 6;//for the mac address
            return length;
        }
    }

    #region AddOltStaticBridgingEntryRequest

    /// <summary>
    /// Will add a static OLT bridging entry for the given link.
    /// </summary>
    public class AddOltStaticBridgingEntryRequest :
        AddOltStaticBridgingEntryRequestBase, IMessageRequest, IEquatable<AddOltStaticBridgingEntryRequest>
    {
        public AddOltStaticBridgingEntryRequest()
            : base()
        { }

        /// <summary>
        /// Chains to the default constructor, then sets both fields through their setters, so a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public AddOltStaticBridgingEntryRequest(LogLink link, MacAddress targetMac)
            : this()
        {
            this.Link = link;
            this.TargetMac = targetMac;
        }

        /// <summary>
        /// Decimal 37 is the same value as the 0x0025 registered in the descriptor; the response
        /// reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 37; }
        }

        /// <summary>
        /// Passes a new response object along with this request to olt.Send and wraps the outcome
        /// in SendResult. SendResult's constructor can throw IDFieldMismatchException, even though
        /// this is the non-throwing variant.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse()));
        }
        /// <summary>
        /// Same as TrySend, then calls ThrowErrorExceptions on the result before returning it; the
        /// timeout overloads below follow the same pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }


        public bool Equals(AddOltStaticBridgingEntryRequest other)
        {
            if (other == null) return false;

            // The concrete request adds no fields, so equality is exactly the base comparison of
            // Link and TargetMac.
            return base.Equals(other);
        }



        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            
            return length;
        }



        /// <summary>
        /// Builds a new request and assigns clones of Link and TargetMac instead of this request's
        /// own field objects.
        /// </summary>
        public AddOltStaticBridgingEntryRequest Clone()
        {
            var toReturn = new AddOltStaticBridgingEntryRequest();
            toReturn.Link = this.Link.Clone();
            toReturn.TargetMac = this.TargetMac.Clone();
            return toReturn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies cloned Link and TargetMac values into a delete request; the descriptor's request
        /// converter calls this.
        /// </summary>
        public DeleteOltStaticBridgingEntryRequest ToDeleteRequest()
        {
            var toReturn = new DeleteOltStaticBridgingEntryRequest();
            toReturn.Link = this.Link.Clone();
            toReturn.TargetMac = this.TargetMac.Clone();
            return toReturn;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The Link check runs only on success, so a failed send yields a result without
                // any ID comparison.
                if (IsSuccess)
                { 
                    // For example, a request for one link answered with a response carrying a
                    // different link throws here, inside the constructor, before the caller
                    // receives any result.
                    if (Request.Link.Equals(Response.Link) == false)
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}",
                            Request.Link,
                            Response.Link));
                    }
                    
                }
            }
            
            /// <summary>
            /// Hides the base properties to return typed request and response objects; the casts
            /// throw InvalidCastException if the base holds another type.
            /// </summary>
            public new AddOltStaticBridgingEntryRequest Request
            {
                get { return (AddOltStaticBridgingEntryRequest)base.Request; }
            }
            public new AddOltStaticBridgingEntryResponse Response
            {
                get { return (AddOltStaticBridgingEntryResponse)base.Response; }
            }
        }
    }
    #endregion

    #endregion

    #region Response-specific Code

    /// <summary>
    /// Defines the response inner members (i.e. the fields) present in both DeleteOltStaticBridgingEntryResponse and AddOltStaticBridgingEntryResponse, but not in any associated requests.
    /// If one changes, they both change in the same way.
    /// </summary>
    public class AddOltStaticBridgingEntryResponseBase : PackableNotifyBase, 
        IEquatable<AddOltStaticBridgingEntryResponseBase>
    {
        /// <summary>
        /// Gives Link a default object so Unpack and Equals never find it null.
        /// </summary>
        public AddOltStaticBridgingEntryResponseBase()
        {
            this.link = new LogLink();
        }
        public AddOltStaticBridgingEntryResponseBase(LogLink link)
            : this()
        {
            this.Link = link;
        }

        private LogLink link;
        public LogLink Link
        {
            get { return link; }
            set
            {
                if (value == link) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }


        public bool Equals(AddOltStaticBridgingEntryResponseBase other)
        {
            if (other == null) return false;

            return Link.Equals(other.Link);
        }



        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        /// <summary>
        /// Only MessageUnpackException from Link.Unpack is rewrapped with the Link name; the
        /// response has no second field to read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
        }
        /// <summary>
        /// 10 bytes for the Link alone, the same figure the request uses for its Link.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            
            length += 10;//for the link
            return length;
        }
    }

    #region AddOltStaticBridgingEntryResponse

    public class AddOltStaticBridgingEntryResponse :
        AddOltStaticBridgingEntryResponseBase, IMessageResponse, IEquatable<AddOltStaticBridgingEntryResponse>
    {
        public AddOltStaticBridgingEntryResponse()
            : base()
        { } //constructor()

        ushort IMessagePart.MessageID
        {
            get { return 37; }
        }


        public bool Equals(AddOltStaticBridgingEntryResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }



        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            
            return length;
        }



        /// <summary>
        /// Clones Link into a new response instead of sharing this instance's Link object.
        /// </summary>
        public AddOltStaticBridgingEntryResponse Clone()
        {
            var toReturn = new AddOltStaticBridgingEntryResponse();
            toReturn.Link = this.Link.Clone();
            return toReturn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies a cloned Link into a delete response; the descriptor's response converter calls
        /// this.
        /// </summary>
        public DeleteOltStaticBridgingEntryResponse ToDeleteResponse()
        {
            var toReturn = new DeleteOltStaticBridgingEntryResponse();
            toReturn.Link = this.Link.Clone();
            return toReturn;
        }
    }

    #endregion
    #endregion

    #region Messaging Data
    internal class AddOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under 0x0025 in the Classification category.
        /// </summary>
        public AddOltStaticBridgingEntryDescriptor()
            : base(typeof(AddOltStaticBridgingEntryRequest),
                typeof(AddOltStaticBridgingEntryResponse),
                0x0025, "AddOltStaticBridgingEntry", "Add OLT Static Bridging Entry", "Manage static bridging entry to a link",
                Categories.Classification)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each call builds a new one-element array whose converter targets the delete
                // request under 0x0026 and delegates to the request's ToDeleteRequest.
                return new IMessageConverter[] 
                { new MessageConverter<AddOltStaticBridgingEntryRequest, DeleteOltStaticBridgingEntryRequest>("Delete OLT Static Bridging Entry Request", 0x0026, (new MessagePartConverter<AddOltStaticBridgingEntryRequest, DeleteOltStaticBridgingEntryRequest>(ToDeleteRequest))) };
            }
        }

        private static DeleteOltStaticBridgingEntryRequest ToDeleteRequest(AddOltStaticBridgingEntryRequest source)
        {
            return source.ToDeleteRequest();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors RequestConverters for responses, delegating to ToDeleteResponse.
                return new IMessageConverter[] 
                { new MessageConverter<AddOltStaticBridgingEntryResponse, DeleteOltStaticBridgingEntryResponse>("Delete OLT Static Bridging Entry Response", 0x0026, (new MessagePartConverter<AddOltStaticBridgingEntryResponse, DeleteOltStaticBridgingEntryResponse>(ToDeleteResponse))) };
            }
        }

        private static DeleteOltStaticBridgingEntryResponse ToDeleteResponse(AddOltStaticBridgingEntryResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// The full field set is the ID field plus the request-only TargetMac; each call creates
        /// new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        { return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor() }; }


        /// <summary>
        /// Link is the only ID field, and it is the field SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        { return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor() }; }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        { return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor() }; }

        /// <summary>
        /// Responses expose only the Link ID field, since the response type has no TargetMac.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        { return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor() }; }
    }

    /// <summary>
    /// One descriptor serves both base classes, with a get and set pair for each, so the same Link
    /// field is reachable on requests and responses.
    /// </summary>
    internal class AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, AddOltStaticBridgingEntryRequestBase, AddOltStaticBridgingEntryResponseBase>
    {
        public AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to add bridging entry to") { }

        public override LogLink GetValue(AddOltStaticBridgingEntryRequestBase parent) 
        { return parent.Link; }
        public override void SetValue(AddOltStaticBridgingEntryRequestBase parent, LogLink value)
        { parent.Link = value; }

        public override LogLink GetValue(AddOltStaticBridgingEntryResponseBase parent) 
        { return parent.Link; }
        public override void SetValue(AddOltStaticBridgingEntryResponseBase parent, LogLink value)
        { parent.Link = value; }
    }

    /// <summary>
    /// Bound only to the request base, because TargetMac exists only on requests.
    /// </summary>
    internal class AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, AddOltStaticBridgingEntryRequestBase>
    {
        public AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor() : base("TargetMac", "Target MAC", "Static bridigng to add/delete") { }

        public override MacAddress GetValue(AddOltStaticBridgingEntryRequestBase parent) 
        { return parent.TargetMac; }
        public override void SetValue(AddOltStaticBridgingEntryRequestBase parent, MacAddress value)
        { parent.TargetMac = value; }
    }

    #endregion

#pragma warning restore 1591
}
