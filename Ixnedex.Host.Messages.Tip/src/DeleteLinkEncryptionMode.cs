/*
  This file is auto generated, do not modify.
  
version: 1.0.0.r
*/

using OltCommunicationLib;
using System;
using System.Collections.Generic;
using System.IO;
/// disable unused reader warning, usually wrong on enums
#pragma warning disable 168
using Utilities;
using Categories = Ixnedex.Host.Messages.Categories;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Defines message ID 394, which names a single link by its MAC address in both the request and
    /// the response, plus a descriptor that publishes the message's metadata. A caller builds the
    /// request with a MAC and calls Send. Send passes the request and a fresh empty response to
    /// OltCommunication and wraps the result in SendResult, which throws if a successful reply
    /// echoes a different MAC. Pack and Unpack carry only the 6-byte MAC. The descriptor's one
    /// field accessor reads or writes that MAC on either a request or a response passed as Object.
    /// </summary>
    public sealed class DeleteLinkEncryptionModeRequest : PackableBase, IMessageRequest, IEquatable<DeleteLinkEncryptionModeRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty MacAddress and the setter rejects null, so
        /// Pack, Equals and Clone dereference it without checks.
        /// </summary>
        private MacAddress targetLink;

        public DeleteLinkEncryptionModeRequest()
        {
            targetLink = new MacAddress();
        }

        /// <summary>
        /// Runs the parameterless constructor first and then stores the argument through the
        /// setter, so passing null raises ArgumentNullException rather than leaving null in the
        /// field.
        /// </summary>
        public DeleteLinkEncryptionModeRequest(MacAddress targetLink)
            : this()
        {
            TargetLink = targetLink;
        }

        public MacAddress TargetLink
        {
            get { return targetLink; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                targetLink = value; 
            }
        }

        /// <summary>
        /// Explicit interface member; the response and the descriptor below return the same value,
        /// 394.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 394; }
        }

        /// <summary>
        /// Passes this request together with a new empty response object to the connection, then
        /// wraps the outcome so the ID check in SendResult runs before the caller sees it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteLinkEncryptionModeResponse()));
        }

        /// <summary>
        /// Same as above with a TimeSpan timeout; the Int32 overload below takes the timeout in
        /// milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteLinkEncryptionModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteLinkEncryptionModeResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Typed view of the send outcome. Its constructor compares the MAC in a successful reply
        /// with the one sent and throws IDFieldMismatchException when they differ. A failed send
        /// skips the comparison, so Response is not touched in that case.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
            }

            /// <summary>
            /// These hide the base properties with casts to this message's types; a base object of
            /// another type would raise InvalidCastException.
            /// </summary>
            public new DeleteLinkEncryptionModeRequest Request { get { return (DeleteLinkEncryptionModeRequest)base.Request; } }
            public new DeleteLinkEncryptionModeResponse Response { get { return (DeleteLinkEncryptionModeResponse)base.Response; } }
        }

        /// <summary>
        /// A null argument gives false; otherwise equality rests only on the MAC through
        /// MacAddress.Equals.
        /// </summary>
        public bool Equals(DeleteLinkEncryptionModeRequest other)
        {
            if (other == null)
                return false;
            
            return TargetLink.Equals(other.TargetLink);
        }

        /// <summary>
        /// The MAC is the whole payload; Unpack must read exactly what this writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetLink.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the MacAddress object already held instead of assigning a new one, so
            // any other holder of that same reference sees the new value.
            TargetLink.Unpack(reader);
        }
        
        /// <summary>
        /// A fixed 6 for the MAC rather than a length asked of the MacAddress, so the request
        /// always reports 6 bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                
            return ret;
        }

        /// <summary>
        /// Deep copy: the MAC is cloned, so editing the copy's address leaves this instance
        /// unchanged. The explicit ICloneable.Clone below returns this same typed copy.
        /// </summary>
        public new DeleteLinkEncryptionModeRequest Clone()
        {
            var ret = new DeleteLinkEncryptionModeRequest();
                ret.TargetLink = TargetLink.Clone();
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
    
    /// <summary>
    /// Reply to message 394. Field for field it mirrors the request, carrying only the echoed MAC
    /// that SendResult checks.
    /// </summary>
    public sealed class DeleteLinkEncryptionModeResponse : PackableBase, IMessageResponse, IEquatable<DeleteLinkEncryptionModeResponse>
    {
        private MacAddress targetLink;

        public DeleteLinkEncryptionModeResponse()
        {
            targetLink = new MacAddress();
        }

        public MacAddress TargetLink
        {
            get { return targetLink; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                targetLink = value; 
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 394; }
        }

        public bool Equals(DeleteLinkEncryptionModeResponse other)
        {
            if (other == null)
                return false;
            
            return TargetLink.Equals(other.TargetLink);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetLink.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetLink.Unpack(reader);
        }
        
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                
            return ret;
        }

        public new DeleteLinkEncryptionModeResponse Clone()
        {
            var ret = new DeleteLinkEncryptionModeResponse();
                ret.TargetLink = TargetLink.Clone();
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Metadata for message 394: types, names, the Security category and field accessors. No
    /// converters are supplied, so both converter properties yield empty sequences.
    /// </summary>
    internal sealed class DeleteLinkEncryptionModeDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(DeleteLinkEncryptionModeRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(DeleteLinkEncryptionModeResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 394; }
        }

        public override String ShortName
        {
            get { return "DeleteLinkEncryptionMode"; }
        }

        public override String LongName
        {
            get { return "Delete Link Encryption Mode"; }
        }

        public override String Description
        {
            get { return "Restore default encryption mode and key exchange timeout for link"; }
        }

        public override ICategory Category
        {
            get { return Categories.Security; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { yield break; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { yield break; }
        }

        /// <summary>
        /// The one MAC field is the entire message on both sides, so all four field lists yield the
        /// same accessor; each call creates a new instance.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new TargetLinkIDFieldDescriptor() as IFieldDescriptor;
         }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new TargetLinkIDFieldDescriptor() as IFieldDescriptor;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetLinkIDFieldDescriptor() as IFieldDescriptor;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetLinkIDFieldDescriptor() as IFieldDescriptor;
        }

        /// <summary>
        /// Accessor for the MAC that works on both the request and the response.
        /// </summary>
        private class TargetLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "TargetLink"; }
            }

            public override String LongName
            {
                get { return "Target Link"; }
            }

            public override String Description
            {
                get { return "Target link MAC address"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. The request type is tested before the
            /// response type, and any other type throws ArgumentException. The later parent != null
            /// tests are always true once the first check has passed.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(DeleteLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteLinkEncryptionModeRequest)parent).TargetLink;
                
                if (parent != null && typeof(DeleteLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteLinkEncryptionModeResponse)parent).TargetLink;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value reaches the TargetLink setter, which throws ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                
                if (parent != null && typeof(DeleteLinkEncryptionModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteLinkEncryptionModeRequest)parent).TargetLink = value;
                    return;
                }
                
                if (parent != null && typeof(DeleteLinkEncryptionModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteLinkEncryptionModeResponse)parent).TargetLink = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
    }
}
