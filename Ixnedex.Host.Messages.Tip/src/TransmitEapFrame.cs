/*
 * Defines message 27, which sends a raw EAP frame for one link through the OLT connection, as a
 * request and response, plus the descriptor the message framework uses to describe and edit it.
 * The request packs a 6-byte link address followed by the frame bytes with no length prefix, so
 * its Unpack takes every remaining byte of the stream as frame data. The response carries only the
 * link address, and SendResult compares that echo with the request after a successful send. The
 * descriptor offers no converters and exposes Link as the ID field and ToSend as a list field of
 * the request alone.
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
    public sealed class TransmitEapFrameRequest : PackableBase, IMessageRequest, IEquatable<TransmitEapFrameRequest>
    {
        
        /// <summary>
        /// ToSend starts with whatever bounds the BoundedList default constructor gives; those
        /// bounds then stay fixed, because the ToSend setter accepts only lists with the same
        /// MinimumEntries and MaximumEntries.
        /// </summary>
        public TransmitEapFrameRequest()
        {
            link = new MacAddress();
            toSend = new BoundedList<byte>();
        }


        /// <summary>
        /// Appends the bytes to the list made by the default constructor instead of storing the
        /// caller's sequence, so the request keeps its default bounds.
        /// </summary>
        public TransmitEapFrameRequest(MacAddress link, System.Collections.Generic.IEnumerable<byte> toSend)
            : this()
        {
            Link = link;
            ToSend.AddRange(toSend);
        }



        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                if (value==null)
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                
            }
        }
        
        public BoundedList<byte> ToSend
        {
            get
            {
                return toSend;
            }
            // Another list can be swapped in only if its bounds equal the current ones; a list
            // with a different MaximumEntries, for example, throws ArgumentException, so
            // assignment cannot change the bounds.
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.MinimumEntries != toSend.MinimumEntries ||
                    value.MaximumEntries != toSend.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                toSend = value;
                
            }
        }

        /// <summary>
        /// Must match the descriptor's and the response's MessageID, which also return 27.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 27;
            }
        }

        
        private MacAddress link;
        private BoundedList<byte> toSend;

        /// <summary>
        /// The overloads differ only in how the timeout is given; each gives OltCommunication a new
        /// empty response to fill.
        /// </summary>
        public SendResult Send(OltCommunication olt) 
        { 
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse())); 
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout) 
        { 
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse(), timeout)); 
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) 
        { 
            return new SendResult(olt.Send(this, new TransmitEapFrameResponse(), timeoutMs)); 
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // After a successful send, the Link echoed in the response must equal the
                // requested Link, or IDFieldMismatchException is thrown. The frame bytes are not
                // echoed and so are not checked.
                if (IsSuccess)
                {
                    if (!Request.Link.Equals(Response.Link))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                    }
                }
            }

            public new TransmitEapFrameRequest Request
            {
                get { return (TransmitEapFrameRequest)base.Request; }
            }



            public new TransmitEapFrameResponse Response
            {
                get { return (TransmitEapFrameResponse)base.Response; }
            }
        } 
        #region IEquatable<TransmitEapFrameRequest> Members

        /// <summary>
        /// Compares Link by value and the frame entry by entry through EntriesEqual, not by list
        /// reference.
        /// </summary>
        public bool Equals(TransmitEapFrameRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return Link.Equals(other.Link) &&
                   ToSend.EntriesEqual(other.ToSend);
        }
        #endregion
        #region IBytePackable Members
        
        /// <summary>
        /// Writes Link first, then each frame byte as one byte through BinaryWriter.Write(byte). No
        /// count is written, so the frame length is known only from where the message ends.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            for (int i=0;i<ToSend.Count;i++)
            {
                writer.Write(ToSend[i]);
            }
            
        }

        /// <summary>
        /// Clears first so a reused request does not keep old bytes, then reads until the stream's
        /// Position reaches its Length. This needs a stream that reports its Length and holds only
        /// this message, because any trailing data would be read as frame bytes. For example, a
        /// 46-byte stream gives the 6-byte link and a 40-byte frame.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            ToSend.Clear();
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                ToSend.Add(item);
            }
            
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Counts 6 bytes for Link plus one per frame byte, matching Pack; a 40-byte frame gives 6
        /// + 40 = 46.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 6;
            byteLength += ToSend.Count;
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Clones both the address and the list. Assigning ToSend.Clone() passes the setter only if
        /// the clone keeps the original's bounds.
        /// </summary>
        public TransmitEapFrameRequest Clone()
        {
            TransmitEapFrameRequest retval = new TransmitEapFrameRequest();
            retval.Link = Link.Clone();
            retval.ToSend = ToSend.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

     
    
    /// <summary>
    /// Reply to message 27 carrying only the 6-byte link, which SendResult compares with the
    /// request's.
    /// </summary>
    public sealed class TransmitEapFrameResponse : PackableBase, IMessageResponse, IEquatable<TransmitEapFrameResponse>
    {
        
        public TransmitEapFrameResponse()
        {
            link = new MacAddress();
        }


        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                if (value==null)
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 27;
            }
        }

        
        private MacAddress link;

        #region IEquatable<TransmitEapFrameResponse> Members

        public bool Equals(TransmitEapFrameResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return Link.Equals(other.Link);
        }
        #endregion
        #region IBytePackable Members
        
        /// <summary>
        /// Only the link is packed and unpacked, so the response is a fixed 6 bytes, as
        /// GetByteLength reports.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            
        }

        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            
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
        public TransmitEapFrameResponse Clone()
        {
            TransmitEapFrameResponse retval = new TransmitEapFrameResponse();
            retval.Link = Link.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    
    /// <summary>
    /// Registers message 27 with the framework under the Security category, with its types, names
    /// and field descriptors.
    /// </summary>
    internal sealed class TransmitEapFrameDescriptor : MessageDescriptor
    {
        #region Abstract Members

        public override Type RequestType
        {
            get { return typeof(TransmitEapFrameRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(TransmitEapFrameResponse); }
        }

        public override ushort MessageID
        {
            get { return 27; }
        }

        public override string ShortName
        {
            get { return "TransmitEapFrame"; }
        }

        public override string LongName
        {
            get { return "Transmit EAP Frame"; }
        }

        public override string Description
        {
            get { return "Transmits an EAP frame to the OLT"; }
        }


        public override ICategory Category
        {
            get { return Categories.Security; }
        }

        /// <summary>
        /// Empty arrays: this message has no conversions to other message types.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }



        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), new ToSendRequestFieldDescriptor() };
        }

        /// <summary>
        /// Link is the only ID field and the only response field; ToSend belongs to the request
        /// alone.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), new ToSendRequestFieldDescriptor() };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// Gets or sets Link on either the request or the response; other types throw
        /// ArgumentException, and a null value is rejected by the Link setter.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region FieldDescriptor<MacAddress> Members

            public override string ShortName
            {
                get { return "Link"; }
            }

            public override string LongName
            {
                get { return "Link"; }
            }

            public override string Description
            {
                get { return "Target link"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(TransmitEapFrameRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((TransmitEapFrameRequest)parent).Link;
                }
                if (parent!=null && typeof(TransmitEapFrameResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((TransmitEapFrameResponse)parent).Link;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(TransmitEapFrameRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((TransmitEapFrameRequest)parent).Link = value;
                }
                else if (parent!=null && typeof(TransmitEapFrameResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((TransmitEapFrameResponse)parent).Link = value;
                }
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
                
            }
            #endregion
        }
        
        /// <summary>
        /// Exposes the request's frame bytes, shown in BoundedList display mode; the response has
        /// no such field.
        /// </summary>
        private class ToSendRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            #region FieldDescriptor<BoundedList<byte>> Members
            
            public override string ShortName
            {
                get { return "ToSend"; }
            }

            public override string LongName
            {
                get { return "To Send"; }
            }

            public override string Description
            {
                get { return "Frame contents"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.BoundedList; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, null, null);
            }

            /// <summary>
            /// Only TransmitEapFrameRequest is accepted, and the live list is returned, not a copy.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(TransmitEapFrameRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((TransmitEapFrameRequest)parent).ToSend;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the ToSend setter, so a null list throws ArgumentNullException and a
            /// list with bounds unlike the current ones throws ArgumentException there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent!=null && typeof(TransmitEapFrameRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((TransmitEapFrameRequest)parent).ToSend = value;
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
