using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manages OAM rate for a specific link
    /// </summary>
    public sealed class SetLinkOamRateControlRequest : PackableBase, IMessageRequest, IEquatable<SetLinkOamRateControlRequest>
    {
        private MacAddress link;
        private byte maxRate;
        private byte minRate;

        /// <summary>
        /// Instantiates a new SetLinkOamRateControlRequest
        /// </summary>
        public SetLinkOamRateControlRequest()
        { 
            link = new MacAddress();
            maxRate = 0;
            minRate = 0;
        }

        /// <summary>
        /// Constructor for SetLinkOamRateControlRequest
        /// </summary>
        public SetLinkOamRateControlRequest(MacAddress link, byte maxRate, byte minRate)
            : this()
        {
            Link = link;
            MaxRate = maxRate;
            MinRate = minRate;
        }

        /// <summary>
        /// Link to Get/Set OAM rate On
        /// </summary>
        public MacAddress Link
        { 
            get { return link; }
            set 
            {
                // Null is refused so that Pack, Unpack, Equals and Clone can use Link without
                // checking for null.
                if (value == null) throw new ArgumentNullException();
                link = value; 
            }
        }

        /// <summary>
        /// Maximum number of OAM frames in units of PDUs/100ms
        /// </summary>
        public byte MaxRate
        {
            get { return maxRate; }
            set { maxRate = value; }
        }
        
        /// <summary>
        /// Number of 100ms periods between heartbeats
        /// </summary>
        public byte MinRate
        {
            get { return minRate; }
            set { minRate = value; }
        }

        
		/// <summary>
		/// The request and the response both use ID 154. The descriptor below also uses 154, so all
		/// three must change together.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 154; } }

		/// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the communication timeout
        /// is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh, empty response is passed in for the reply to be unpacked into. Its type
            // decides how the returned bytes are parsed.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse()));
        }

        /// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the timeout is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <param name="timeout">Time to wait for a response.</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse(), timeout));
        }

        /// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the timeout is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <param name="timeoutMs">Time, in milliseconds, to wait for a response.</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse(), timeoutMs));
        }

        /// <summary>
        /// See if the specified object is equal to this one.
        /// </summary>
        /// <param name="other">The object to check equality with.</param>
        /// <returns><value>true</value> if the objects are equal; <value>false</value> otherwise.</returns>
        public bool Equals(SetLinkOamRateControlRequest other)
        {
            if (other == null)
                return false;

            bool result = true;

         // Every field takes part in equality, so two requests for the same link but with
         // different rates are not equal.
         result &= this.Link.Equals(other.Link);
         result &= this.MaxRate.Equals(other.MaxRate);
         result &= this.MinRate.Equals(other.MinRate);

            return result;
        }

        /// <summary>
        /// Packs the data for this message into the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write data to the buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Fields are written in a fixed order: the six-byte link address, then MaxRate, then
            // MinRate, eight bytes in all. Unpack and GetByteLength must follow the same order and
            // sizes, or the device reads the rate bytes from the wrong offsets.
            this.Link.Pack(writer);
            writer.Write(MaxRate);
            writer.Write(MinRate);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader into this message.
        /// </summary>
        /// <param name="reader">The BinaryReader used to read data from the buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads in exactly the order Pack writes. The link is unpacked into the existing
            // MacAddress instance rather than a new one, so a caller holding a reference to Link
            // sees the change.
            this.Link.Unpack(reader);
            MaxRate = reader.ReadByte();
            MinRate = reader.ReadByte();
        }

        /// <summary>
        /// Gets the length of this message, in bytes.
        /// </summary>
        /// <returns>The length of this message, in bytes.</returns>
        public int GetByteLength()
        {
            int result = 0;

        // Fixed sizes that must match what Pack writes: a 6-byte link plus two 1-byte rates gives
        // 8. If the MacAddress layout changes, this constant must change too.
        result += 6; // Link
        result += 1; // MaxRate
        result += 1; // MinRate

            return result;
        }

        /// <summary>
        /// Creates a deep copy of this message.
        /// </summary>
        /// <returns>A deep copy of this message.</returns>
        public SetLinkOamRateControlRequest Clone()
        {
            SetLinkOamRateControlRequest result = new SetLinkOamRateControlRequest();

            // The link is cloned so that the copy and the original do not share one mutable
            // MacAddress. Changing one must not change the other.
            result.Link = this.Link.Clone();
			result.MaxRate = this.MaxRate;
			result.MinRate = this.MinRate;

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }        

		/// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse"/> from this SetLinkOamRateControlRequest.
        /// </summary>
        /// <returns><see cref="Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse"/></returns>
        public Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse ToGetResponse()
        {
            Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse result = new Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse();

            // This builds a Get response carrying the same link and rates. It lets a Set request
            // be shown or stored as if it were the result of reading those settings back.
            result.Link = this.Link.Clone();
        result.MaxRate = this.MaxRate;
        result.MinRate = this.MinRate;

            return result;
        }


        /// <summary>
        /// Attempting to send a SetLinkOamRateControlRequest leads to a
        /// SetLinkOamRateControlResponse being transmitted.  This is the
        /// result of that operation.
        /// </summary>
        public sealed class SendResult :
            SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success. A failed or timed-out send is returned as is,
                // because there may be no response to compare.
                if (IsSuccess)
                {
                    // The link is the only ID field for this message. A successful reply that
                    // names a different link is rejected with an exception rather than returned,
                    // because it belongs to another request.
                    if (!this.Request.Link.Equals(Response.Link))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Link value was {0}, is now {1}"
                            , Request.Link, this.Response.Link));
                    }
                }
            }
            
            /// <summary>
            /// The SetLinkOamRateControlRequest that was sent.
            /// </summary>
            public new SetLinkOamRateControlRequest Request
            {
                get { return (SetLinkOamRateControlRequest)base.Request; }
            }

            /// <summary>
            /// The SetLinkOamRateControlResponse that was received in response to
            /// a SetLinkOamRateControlRequest being sent.
            /// </summary>
            public new SetLinkOamRateControlResponse Response
            {
                get { return (SetLinkOamRateControlResponse)base.Response; }
            }
        }
    }


    /// <summary>
    /// Manages OAM rate for a specific link
    /// </summary>
    public sealed class SetLinkOamRateControlResponse : PackableBase, IMessageResponse, IEquatable<SetLinkOamRateControlResponse>
    {
        /// <summary>
        /// The reply to a Set carries only the link, as an acknowledgement. The rates are not
        /// echoed back.
        /// </summary>
        private MacAddress link;
        /// <summary>
        /// Instantiates a new SetLinkOamRateControlResponse
        /// </summary>
        public SetLinkOamRateControlResponse()
        { 
            link = new MacAddress();
        }

        /// <summary>
        /// Link to Get/Set OAM rate On
        /// </summary>
        public MacAddress Link
        { 
            get { return link; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                link = value; 
            }
        }

        
		ushort IMessagePart.MessageID { get { return 154; } }



        /// <summary>
        /// See if the specified object is equal to this one.
        /// </summary>
        /// <param name="other">The object to check equality with.</param>
        /// <returns><value>true</value> if the objects are equal; <value>false</value> otherwise.</returns>
        public bool Equals(SetLinkOamRateControlResponse other)
        {
            if (other == null)
                return false;

            bool result = true;

         result &= this.Link.Equals(other.Link);

            return result;
        }

        /// <summary>
        /// Packs the data for this message into the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write data to the buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The reply is 6 bytes on the wire: only the link address, matching GetByteLength
            // below.
            this.Link.Pack(writer);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader into this message.
        /// </summary>
        /// <param name="reader">The BinaryReader used to read data from the buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Link.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this message, in bytes.
        /// </summary>
        /// <returns>The length of this message, in bytes.</returns>
        public int GetByteLength()
        {
            int result = 0;

        result += 6; // Link

            return result;
        }

        /// <summary>
        /// Creates a deep copy of this message.
        /// </summary>
        /// <returns>A deep copy of this message.</returns>
        public SetLinkOamRateControlResponse Clone()
        {
            SetLinkOamRateControlResponse result = new SetLinkOamRateControlResponse();

            result.Link = this.Link.Clone();

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }        

		/// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest"/> from this SetLinkOamRateControlResponse.
        /// </summary>
        /// <returns><see cref="Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest"/></returns>
        public Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest ToGetRequest()
        {
            Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest result = new Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest();

            // Only the link is carried over, because a Get request needs just the ID field.
            result.Link = this.Link.Clone();

            return result;
        }
    }

    internal sealed class SetLinkOamRateControlDescriptor : MessageDescriptor
    {

        public override Type RequestType
        {
            get { return typeof(SetLinkOamRateControlRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetLinkOamRateControlResponse); }
        }

        public override ushort MessageID
        {
            get { return 154; }
        }

        public override string ShortName
        {
            get { return "SetLinkOamRateControl"; }
        }

        public override string LongName
        {
            get { return "Set Link OAM Rate Control"; }
        }

        public override string Description
        {
            get { return "Manages OAM rate for a specific link"; }
        }

        public override ICategory Category
        {
            get { return Ixnedex.Host.Messages.Tip.Categories.OnuManagement; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The request can be converted to message 153 through the static ToGetResponse
                // helper below.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLinkOamRateControlRequest, Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse>(
					"To Get Link OAM Rate Control Response"
					,153
					, new MessagePartConverter<SetLinkOamRateControlRequest, Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse>(ToGetResponse))
                    
                 };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response maps to the Get request of message 153, using only the shared link.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLinkOamRateControlResponse, Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest>(
					"To Get Link OAM Rate Control Request"
					,153
					, new MessagePartConverter<SetLinkOamRateControlResponse, Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest>(ToGetRequest))
                    
                 };
            }
        }

        static Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse ToGetResponse(SetLinkOamRateControlRequest source)
         {
            return source.ToGetResponse();
         }

        static Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest ToGetRequest(SetLinkOamRateControlResponse source)
         {
            return source.ToGetRequest();
         }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
				new LinkIDFieldDescriptor(),
				new MaxRateResponseFieldDescriptor(),
				new MinRateResponseFieldDescriptor(),
               };
        }

        /// <summary>
        /// Link is the only ID field. It is the same value that SendResult checks against the
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
				new LinkIDFieldDescriptor(),
               };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
				new LinkIDFieldDescriptor(),
				new MaxRateResponseFieldDescriptor(),
				new MinRateResponseFieldDescriptor(),
               };
        }

        /// <summary>
        /// The response lists only Link, matching what SetLinkOamRateControlResponse packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
				new LinkIDFieldDescriptor(),
               };
        }

        

        public SetLinkOamRateControlDescriptor()
        {
        }

		private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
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
				get { return "Link to Get/Set OAM rate On"; }
			}

			/// <summary>
			/// One descriptor serves all four Get and Set message types for this link. An object of
			/// any other type throws ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest)parent).Link;
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).Link;
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).Link;
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse)parent).Link;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest)parent).Link = value;
				else
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).Link = value;
				else
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).Link = value;
				else
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlResponse)parent).Link = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Only the Get response and the Set request carry MaxRate, so the other two message types
		/// throw ArgumentException here.
		/// </summary>
		private class MaxRateResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "MaxRate"; }
			}

			public override string LongName
			{
				get { return "Max Rate"; }
			}

			public override string Description
			{
				get { return "Maximum number of OAM frames in units of PDUs/100ms"; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).MaxRate;
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).MaxRate;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).MaxRate = value;
				else
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).MaxRate = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// MinRate exists on the same two types as MaxRate, and the same type rule applies.
		/// </summary>
		private class MinRateResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "MinRate"; }
			}

			public override string LongName
			{
				get { return "Min Rate"; }
			}

			public override string Description
			{
				get { return "Number of 100ms periods between heartbeats"; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).MinRate;
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					return ((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).MinRate;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.GetLinkOamRateControlResponse)parent).MinRate = value;
				else
				if ((parent != null) && typeof(Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest).IsAssignableFrom(parent.GetType()))
					((Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest)parent).MinRate = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
    }
}
