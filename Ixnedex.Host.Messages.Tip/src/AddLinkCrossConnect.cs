/*
 * Defines message 28, which carries a pair of link addresses to cross-connect, as a request and
 * response, plus the descriptor the message framework uses to describe, edit and convert it. A
 * caller builds an AddLinkCrossConnectRequest and calls Send. Send hands the request and an empty
 * AddLinkCrossConnectResponse to OltCommunication.Send and wraps the outcome in SendResult, which
 * checks the TargetLink echoed back. The request packs two MacAddress fields, counted as 12 bytes,
 * while the response holds only TargetLink. The descriptor's nested field descriptors read and
 * write these addresses through runtime type tests and also accept the related delete and get
 * message types.
 */
using System;
using System.IO;
using System.Reflection;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Categories = Ixnedex.Host.MessageFramework.DefaultFramework.Categories;
using EquatableList = Ixnedex.Host.MessageFramework.EquatableList;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class AddLinkCrossConnectRequest : PackableBase, IMessageRequest, IEquatable<AddLinkCrossConnectRequest>
    {
        
        /// <summary>
        /// Starts both addresses as fresh MacAddress instances, so the getters do not return null
        /// and Unpack has objects to read into.
        /// </summary>
        public AddLinkCrossConnectRequest()
        {
            targetLink = new MacAddress();
            crossConnected = new MacAddress();
        }


        /// <summary>
        /// Chains to the default constructor, then routes both arguments through the property
        /// setters, so a null address throws ArgumentNullException here rather than failing later
        /// in Pack or Equals.
        /// </summary>
        public AddLinkCrossConnectRequest(MacAddress targetLink, MacAddress crossConnected)
            : this()
        {
            TargetLink = targetLink;
            CrossConnected = crossConnected;
        }



        public MacAddress TargetLink
        {
            get
            {
                return targetLink;
            }
            // Null is rejected because Pack, Unpack, Equals and Clone all call members on this
            // value without checking it first.
            set
            {
                if (value==null)
                {
                    throw new System.ArgumentNullException();
                }
                targetLink = value;
                
            }
        }
        
        public MacAddress CrossConnected
        {
            get
            {
                return crossConnected;
            }
            set
            {
                if (value==null)
                {
                    throw new System.ArgumentNullException();
                }
                crossConnected = value;
                
            }
        }

        /// <summary>
        /// Must stay equal to the descriptor's MessageID and the response's, which also return 28,
        /// since all three identify the same message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 28;
            }
        }

        
        private MacAddress targetLink;
        private MacAddress crossConnected;

        /// <summary>
        /// The three Send overloads differ only in how the timeout is given; each passes a new
        /// empty response for OltCommunication to fill.
        /// </summary>
        public SendResult Send(OltCommunication olt) 
        { 
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse())); 
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout) 
        { 
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeout)); 
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) 
        { 
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeoutMs)); 
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange has a response worth checking. If the reply names a
                // different TargetLink than the request, the constructor throws
                // IDFieldMismatchException instead of returning a result. CrossConnected is not
                // compared because the response does not carry it.
                if (IsSuccess)
                {
                    if (!Request.TargetLink.Equals(Response.TargetLink))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
                    }
                }
            }

            /// <summary>
            /// Hides the base property to return the typed request; the cast holds for results
            /// built by this class's Send methods, which pass an AddLinkCrossConnectRequest.
            /// </summary>
            public new AddLinkCrossConnectRequest Request
            {
                get { return (AddLinkCrossConnectRequest)base.Request; }
            }



            public new AddLinkCrossConnectResponse Response
            {
                get { return (AddLinkCrossConnectResponse)base.Response; }
            }
        } 
        #region IEquatable<AddLinkCrossConnectRequest> Members

        /// <summary>
        /// Value equality over both addresses; a null argument gives false rather than throwing.
        /// </summary>
        public bool Equals(AddLinkCrossConnectRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return TargetLink.Equals(other.TargetLink) &&
                   CrossConnected.Equals(other.CrossConnected);
        }
        #endregion
        #region IBytePackable Members
        
        /// <summary>
        /// Writes TargetLink then CrossConnected; Unpack reads in the same order, and changing one
        /// order without the other would swap the two addresses.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetLink.Pack(writer);
            CrossConnected.Pack(writer);
            
        }

        /// <summary>
        /// Reads into the existing address objects rather than replacing them, which relies on the
        /// constructor having created them.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            TargetLink.Unpack(reader);
            CrossConnected.Unpack(reader);
            
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Counts 6 bytes for each address, so 6 + 6 = 12, and must stay in step with what
        /// MacAddress.Pack writes for the two fields.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 6;
            byteLength += 6;
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Deep copy: each address is cloned, so changing the copy's addresses leaves this request
        /// untouched.
        /// </summary>
        public AddLinkCrossConnectRequest Clone()
        {
            AddLinkCrossConnectRequest retval = new AddLinkCrossConnectRequest();
            retval.TargetLink = TargetLink.Clone();
            retval.CrossConnected = CrossConnected.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a delete request with the same two addresses, copied so the two messages do not
        /// share MacAddress objects.
        /// </summary>
        public DeleteLinkCrossConnectRequest ToDeleteRequest()
        {
            DeleteLinkCrossConnectRequest retval = new DeleteLinkCrossConnectRequest();
            retval.TargetLink = TargetLink.Clone();
            retval.CrossConnected = CrossConnected.Clone();
            return retval;
        }

        /// <summary>
        /// Builds a get response holding the same two addresses, copied; the descriptor's request
        /// converters call this.
        /// </summary>
        public GetLinkCrossConnectResponse ToGetResponse()
        {
            GetLinkCrossConnectResponse retval = new GetLinkCrossConnectResponse();
            retval.TargetLink = TargetLink.Clone();
            retval.CrossConnected = CrossConnected.Clone();
            return retval;
        }
    }

     
    
    /// <summary>
    /// Reply to message 28; it carries only TargetLink, counted as 6 bytes on the wire.
    /// </summary>
    public sealed class AddLinkCrossConnectResponse : PackableBase, IMessageResponse, IEquatable<AddLinkCrossConnectResponse>
    {
        
        public AddLinkCrossConnectResponse()
        {
            // Created up front so TargetLink is never null and Unpack has an address to read into.
            targetLink = new MacAddress();
        }


        public MacAddress TargetLink
        {
            get
            {
                return targetLink;
            }
            set
            {
                if (value==null)
                {
                    throw new System.ArgumentNullException();
                }
                targetLink = value;
                
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 28;
            }
        }

        
        private MacAddress targetLink;

        #region IEquatable<AddLinkCrossConnectResponse> Members

        public bool Equals(AddLinkCrossConnectResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return TargetLink.Equals(other.TargetLink);
        }
        #endregion
        #region IBytePackable Members
        
        public override void Pack(BinaryWriter writer)
        {
            TargetLink.Pack(writer);
            
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetLink.Unpack(reader);
            
        }
        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 6;
            return byteLength;
        }
        #endregion
        /// <summary>
        /// Deep copy of the single address, like the request's Clone.
        /// </summary>
        public AddLinkCrossConnectResponse Clone()
        {
            AddLinkCrossConnectResponse retval = new AddLinkCrossConnectResponse();
            retval.TargetLink = TargetLink.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies only TargetLink, the one field this response holds, into the delete response.
        /// </summary>
        public DeleteLinkCrossConnectResponse ToDeleteResponse()
        {
            DeleteLinkCrossConnectResponse retval = new DeleteLinkCrossConnectResponse();
            retval.TargetLink = TargetLink.Clone();
            return retval;
        }

        /// <summary>
        /// Copies only TargetLink into a get request; the descriptor's response converters call
        /// this.
        /// </summary>
        public GetLinkCrossConnectRequest ToGetRequest()
        {
            GetLinkCrossConnectRequest retval = new GetLinkCrossConnectRequest();
            retval.TargetLink = TargetLink.Clone();
            return retval;
        }
    }

     
    
    /// <summary>
    /// Registers message 28 with the framework: its request and response types, names, category,
    /// converters and field descriptors.
    /// </summary>
    internal sealed class AddLinkCrossConnectDescriptor : MessageDescriptor
    {
        #region Abstract Members

        public override Type RequestType
        {
            get { return typeof(AddLinkCrossConnectRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(AddLinkCrossConnectResponse); }
        }

        public override ushort MessageID
        {
            get { return 28; }
        }

        public override string ShortName
        {
            get { return "AddLinkCrossConnect"; }
        }

        public override string LongName
        {
            get { return "Add Link Cross Connect"; }
        }

        public override string Description
        {
            get { return "Add delete cross connect"; }
        }


        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <summary>
        /// Offers two conversions of a request, to DeleteLinkCrossConnectRequest and to
        /// GetLinkCrossConnectResponse, both keeping the same addresses; each read of this property
        /// builds new converter objects.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<AddLinkCrossConnectRequest, DeleteLinkCrossConnectRequest>("To Delete Link Cross Connect Request", 29, ToDeleteRequest),
                    new MessageConverter<AddLinkCrossConnectRequest, GetLinkCrossConnectResponse>("To Get Link Cross Connect Response", 63, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Response counterparts: conversions to DeleteLinkCrossConnectResponse and
        /// GetLinkCrossConnectRequest, both carrying only TargetLink.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<AddLinkCrossConnectResponse, DeleteLinkCrossConnectResponse>("To Delete Link Cross Connect Response", 29, ToDeleteResponse),
                    new MessageConverter<AddLinkCrossConnectResponse, GetLinkCrossConnectRequest>("To Get Link Cross Connect Request", 63, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// These static wrappers adapt the instance To... methods to the method form that the
        /// MessageConverter constructors are given above.
        /// </summary>
        private static DeleteLinkCrossConnectRequest ToDeleteRequest(AddLinkCrossConnectRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetLinkCrossConnectResponse ToGetResponse(AddLinkCrossConnectRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteLinkCrossConnectResponse ToDeleteResponse(AddLinkCrossConnectResponse source)
        {
            return source.ToDeleteResponse();
        }

        private static GetLinkCrossConnectRequest ToGetRequest(AddLinkCrossConnectResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// All fields and request fields list both addresses.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new TargetLinkIDFieldDescriptor(), new CrossConnectedRequestFieldDescriptor() };
        }

        /// <summary>
        /// TargetLink is the only ID field, which matches the one field SendResult compares.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new TargetLinkIDFieldDescriptor() };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TargetLinkIDFieldDescriptor(), new CrossConnectedRequestFieldDescriptor() };
        }

        /// <summary>
        /// Only TargetLink, since the response holds nothing else.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new TargetLinkIDFieldDescriptor() };
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Reads or writes TargetLink on any of six message types: add, delete or get, each as
        /// request or response.
        /// </summary>
        private class TargetLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region FieldDescriptor<MacAddress> Members

            public override string ShortName
            {
                get { return "TargetLink"; }
            }

            public override string LongName
            {
                get { return "Target Link"; }
            }

            public override string Description
            {
                get { return "Link to connect to another link"; }
            }

            /// <summary>
            /// Type tests run in a fixed order and the first assignable type wins; an object of any
            /// other type throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddLinkCrossConnectRequest)parent).TargetLink;
                }
                if (parent!=null && typeof(AddLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddLinkCrossConnectResponse)parent).TargetLink;
                }
                if (parent!=null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteLinkCrossConnectRequest)parent).TargetLink;
                }
                if (parent!=null && typeof(DeleteLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteLinkCrossConnectResponse)parent).TargetLink;
                }
                if (parent!=null && typeof(GetLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLinkCrossConnectRequest)parent).TargetLink;
                }
                if (parent!=null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLinkCrossConnectResponse)parent).TargetLink;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through each type's TargetLink setter, so for the two add types
            /// shown here a null value throws ArgumentNullException from that setter.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddLinkCrossConnectRequest)parent).TargetLink = value;
                }
                else if (parent!=null && typeof(AddLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddLinkCrossConnectResponse)parent).TargetLink = value;
                }
                else if (parent!=null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteLinkCrossConnectRequest)parent).TargetLink = value;
                }
                else if (parent!=null && typeof(DeleteLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteLinkCrossConnectResponse)parent).TargetLink = value;
                }
                else if (parent!=null && typeof(GetLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkCrossConnectRequest)parent).TargetLink = value;
                }
                else if (parent!=null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkCrossConnectResponse)parent).TargetLink = value;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
                
            }
            #endregion
        }
        
        /// <summary>
        /// Handles CrossConnected on the add request, the delete request and the get response only.
        /// </summary>
        private class CrossConnectedRequestFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region FieldDescriptor<MacAddress> Members
            
            public override string ShortName
            {
                get { return "CrossConnected"; }
            }

            public override string LongName
            {
                get { return "Cross Connected"; }
            }

            public override string Description
            {
                get { return "Other side of the connection"; }
            }

            /// <summary>
            /// Any other type, including AddLinkCrossConnectResponse, which has no CrossConnected,
            /// ends in ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddLinkCrossConnectRequest)parent).CrossConnected;
                }
                if (parent!=null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteLinkCrossConnectRequest)parent).CrossConnected;
                }
                if (parent!=null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLinkCrossConnectResponse)parent).CrossConnected;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type order as GetValue; an unmatched parent throws ArgumentException
            /// rather than being ignored.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddLinkCrossConnectRequest)parent).CrossConnected = value;
                }
                else if (parent!=null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteLinkCrossConnectRequest)parent).CrossConnected = value;
                }
                else if (parent!=null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLinkCrossConnectResponse)parent).CrossConnected = value;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
                
            }
            #endregion
        }
        #endregion
    }
}
