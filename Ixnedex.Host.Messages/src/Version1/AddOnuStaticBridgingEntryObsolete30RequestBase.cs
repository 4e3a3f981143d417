using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// A management message request base class. This class is required because the same fields are required for Add and
    /// Delete requests.
    /// 
    /// This message has the following fields:
    /// Link, a log link
    /// MacToAdd, a MAC address
    /// 
    /// This is an obsolete version of this message.
    /// </summary>
    public class AddOnuStaticBridgingEntryObsolete30RequestBase : PackableNotifyBase, IEquatable<AddOnuStaticBridgingEntryObsolete30RequestBase>
    {
        #region Fields
        /// <summary>
        /// Both fields are set in the constructor and the setters reject null, so Pack, Equals and
        /// Clone can dereference them without checks.
        /// </summary>
        LogLink link;
        MacAddress macToAdd;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Instantiates a new AddOnuStaticBridgingEntryObsolete30RequestBase message with random data.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30RequestBase()
        {
            link = new LogLink();
            macToAdd = new MacAddress();
        }
        
        /// <summary>
        /// Instantiates a new AddOnuStaticBridgingEntryObsolete30RequestBase message with the specified data.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30RequestBase(LogLink link, MacAddress macToAdd)
            : this()
        {
            Link = link;
            MacToAdd = macToAdd;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// The Link to use for the message
        /// </summary>
        public LogLink Link
        {
			get { return link; }
			set {
                // Only the same instance short-circuits here, so assigning an equal but distinct
                // LogLink still replaces the field and raises PropertyChanged.
                if (ReferenceEquals(value, Link))
					return;
				if (value == null)
					throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// The MAC address to add
        /// </summary>
        public MacAddress MacToAdd
        {
			get { return macToAdd; }
			set {
                // Unlike Link, this compares with ==, so the setter's behaviour for an equal but
                // distinct MacAddress depends on whether MacAddress overloads that operator.
                if (value == MacToAdd)
					return;
				if (value == null)
					throw new ArgumentNullException();
				macToAdd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MacToAdd"));
            }
        }
        #endregion
        
        #region Equality
        /// <summary>
        /// Tests if this message is equal to another. The fields are compared as follows:
        /// Link, by Link equality
        /// MacToAdd, by MacAddress equality
        /// </summary>
        /// <param name="other">The other messages to compare</param>
        /// <returns>True if the two messages are equal, false otherwise</returns>
        public bool Equals(AddOnuStaticBridgingEntryObsolete30RequestBase other)
        {
            if (ReferenceEquals(other, null))
                return false;
        
            return (Link.Equals(other.Link)) &&
                (MacToAdd.Equals(other.MacToAdd));
        }
        #endregion
        
        #region Packing methods
        /// <summary>
        /// A method that packs AddOnuStaticBridgingEntryObsolete30RequestBase message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter that the message is packed into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Link then MacToAdd; Unpack and GetByteLength must follow the same
            // order, or the fields shift against each other.
            Link.Pack(writer);
            MacToAdd.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // A Link failure keeps the inner FailurePath so the report points below Link, while
            // any failure in MacToAdd is reported as just "MacToAdd".
            try { Link.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
            try { MacToAdd.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("MacToAdd"); }
        }
        
        /// <summary>
        /// Fixed size: 10 bytes for the link plus 6 for the MAC gives 16. Changing either
        /// structure's packed size means changing these constants too.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            
            length += 10; // link
            length += 6; // macToAdd
            
            return length;
        }
        #endregion
    }
    
    /// <summary>
    /// A managment message request that deletes an ONU's static bridging entry. This message was used in older versions
    /// of this product and is now obsolete.
    /// 
    /// This message has the following fields:
    /// Link, a log link
    /// MacToAdd, a MAC address
    /// </summary>
    public class DeleteOnuStaticBridgingEntryObsolete30Request : AddOnuStaticBridgingEntryObsolete30RequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOnuStaticBridgingEntryObsolete30Request>
    {
        #region Constructors
        /// <summary>
        /// Instantiates a new DeleteOnuStaticBridgingEntryObsolete30Request message with random data.
        /// </summary>
        public DeleteOnuStaticBridgingEntryObsolete30Request()
            : base()
        {
        }
        
        /// <summary>
        /// Instantiates a new DeleteOnuStaticBridgingEntryObsolete30Request message with the specified data.
        /// </summary>
        public DeleteOnuStaticBridgingEntryObsolete30Request(LogLink link, MacAddress macToAdd)
            : this()
        {
            Link = link;
            MacToAdd = macToAdd;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// The request and the response both use ID 51. The descriptor also registers 51, and its
        /// Add converters use 50.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 51; } }
        #endregion
        
        #region Methods
        /// <summary>
        /// Allows for trying to send this message to the OLT without throwing on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed so the OLT layer has a typed instance to unpack
            // the reply into.
            return new SendResult(olt.Send(this, new DeleteOnuStaticBridgingEntryObsolete30Response()));
        }
        
        /// <summary>
        /// Sends this message to the OLT, throwing an exception on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageTimeoutException">The response to this message was not received within the timeout period</exception>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageErrorResponseException">The response to this message included an error to from the OLT</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so both report through the same
            // SendResult.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Allows for trying to send this message to the OLT without throwing on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeout">The amount of time to wait for the OLT before timing out</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuStaticBridgingEntryObsolete30Response(), timeout));
        }
        
        /// <summary>
        /// Sends this message to the OLT, throwing an exception on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeout">The amount of time to wait for the OLT before timing out</param>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageTimeoutException">The response to this message was not received within the timeout period</exception>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageErrorResponseException">The response to this message included an error to from the OLT</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Allows for trying to send this message to the OLT without throwing on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeoutMs">Timeout in milliseconds</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuStaticBridgingEntryObsolete30Response(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this message to the OLT, throwing an exception on error.
        /// </summary>
        /// <param name="olt">The OLT to send the message to</param>
        /// <param name="timeoutMs">Timeout in milliseconds</param>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageTimeoutException">The response to this message was not received within the timeout period</exception>
        /// <exception cref="OltCommunicationLib.Exceptions.RawMessageErrorResponseException">The response to this message included an error to from the OLT</exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public bool Equals(DeleteOnuStaticBridgingEntryObsolete30Request other)
        {
            if (ReferenceEquals(other, null))
                return false;
            
            // Defers entirely to the base comparison of Link and MacToAdd, because this subclass
            // adds no fields.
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
        /// Returns a deep copy of this message.
        /// </summary>
        public DeleteOnuStaticBridgingEntryObsolete30Request Clone()
        {
			DeleteOnuStaticBridgingEntryObsolete30Request result = new DeleteOnuStaticBridgingEntryObsolete30Request();
            // Each field is cloned, so the copy shares no mutable state with this message.
            result.Link = Link.Clone();
            result.MacToAdd = MacToAdd.Clone();
            
            return result;
        }
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Returns an Add message equivalent of this message
		/// </summary>
		public AddOnuStaticBridgingEntryObsolete30Request ToAddRequest()
		{
			// The Add request has the same field layout, so the conversion copies Link and
			// MacToAdd one to one and leaves this message unchanged.
			AddOnuStaticBridgingEntryObsolete30Request message = new AddOnuStaticBridgingEntryObsolete30Request();
            message.Link = Link.Clone();
            message.MacToAdd = MacToAdd.Clone();
			
			return message;
		}
		#endregion
        
        /// <summary>
        /// A class holding the result of sending a DeleteOnuStaticBridgingEntryObsolete30Request. Exposes the request and response.
        /// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Link is the ID field, so a successful reply whose Link differs from the request's
			/// Link throws here, while the result is being built. Failed sends skip this check.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
                // Perform message ID field integrity checks
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
            }
		
			/// <summary>
			/// These hide the base properties and cast them. The casts hold because TrySend always
			/// pairs this request with a DeleteOnuStaticBridgingEntryObsolete30Response.
			/// </summary>
			public new DeleteOnuStaticBridgingEntryObsolete30Request Request
			{
				get { return (DeleteOnuStaticBridgingEntryObsolete30Request)base.Request; }
			}
			public new DeleteOnuStaticBridgingEntryObsolete30Response Response
			{
				get { return (DeleteOnuStaticBridgingEntryObsolete30Response)base.Response; }
			}
		}
    }
    
    /// <summary>
    /// A management message response base class. This class is required because the same fields are required for Add
    /// and Delete responses.
    /// 
    /// This message has the following fields:
    /// Link, a log link
    /// 
    /// This is an obsolete version of this message.
    /// </summary>
    public class AddOnuStaticBridgingEntryObsolete30ResponseBase : PackableNotifyBase, IEquatable<AddOnuStaticBridgingEntryObsolete30ResponseBase>
    {
        #region Fields
        /// <summary>
        /// Set in the constructor, and the setter rejects null, so the field is never null.
        /// </summary>
        LogLink link;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Instantiates a new AddOnuStaticBridgingEntryObsolete30ResponseBase message with random data.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30ResponseBase()
        {
            link = new LogLink();
        }
        
        /// <summary>
        /// Instantiates a new AddOnuStaticBridgingEntryObsolete30ResponseBase message with the specified data.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30ResponseBase(LogLink link)
            : this()
        {
            Link = link;
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// The Link to use for the message
        /// </summary>
        public LogLink Link
        {
			get { return link; }
			set {
                // Only the same instance is skipped, so an equal but distinct LogLink still raises
                // PropertyChanged.
                if (ReferenceEquals(value, Link))
					return;
				if (value == null)
					throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        #endregion
        
        #region Equality
        /// <summary>
        /// Tests if this message is equal to another. The fields are compared as follows:
        /// Link, by Link equality
        /// </summary>
        /// <param name="other">The other messages to compare</param>
        /// <returns>True if the two messages are equal, false otherwise</returns>
        public bool Equals(AddOnuStaticBridgingEntryObsolete30ResponseBase other)
        {
            if (ReferenceEquals(other, null))
                return false;
        
            return (Link.Equals(other.Link));
        }
        #endregion
        
        #region Packing methods
        /// <summary>
        /// A method that packs AddOnuStaticBridgingEntryObsolete30ResponseBase message into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter that the message is packed into</param>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // The inner failure path is wrapped under "Link" so that errors in nested fields can
            // still be located.
            try { Link.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
        }
        
        /// <summary>
        /// The response is only the 10-byte link.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            
            length += 10; // link
            
            return length;
        }
        #endregion
    }
    
    /// <summary>
    /// A managment message response for deleting an ONU's static bridging entry. This message was used in older
    /// versions of this product and is now obsolete.
    /// 
    /// This message has the following fields:
    /// Link, a log link
    /// </summary>
    public class DeleteOnuStaticBridgingEntryObsolete30Response : AddOnuStaticBridgingEntryObsolete30ResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOnuStaticBridgingEntryObsolete30Response>
    {
        #region Constructors
        /// <summary>
        /// Instantiates a new DeleteOnuStaticBridgingEntryObsolete30Response message with random data.
        /// </summary>
        public DeleteOnuStaticBridgingEntryObsolete30Response()
            : base()
        {
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Must match the request's ID of 51 so that the two are paired as one message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 51; } }
        #endregion
        
        #region Methods
        public bool Equals(DeleteOnuStaticBridgingEntryObsolete30Response other)
        {
            if (ReferenceEquals(other, null))
                return false;
            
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
        /// Returns a deep copy of this message.
        /// </summary>
        public DeleteOnuStaticBridgingEntryObsolete30Response Clone()
        {
			DeleteOnuStaticBridgingEntryObsolete30Response result = new DeleteOnuStaticBridgingEntryObsolete30Response();
            // Link is cloned so the copy shares nothing with this response.
            result.Link = Link.Clone();
            
            return result;
        }
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Returns an Add message equivalent of this message
		/// </summary>
		public AddOnuStaticBridgingEntryObsolete30Response ToAddResponse()
		{
			AddOnuStaticBridgingEntryObsolete30Response message = new AddOnuStaticBridgingEntryObsolete30Response();
            // The Add response has the same single Link field, so converting it copies only that
            // field.
            message.Link = Link.Clone();
			
			return message;
		}
		#endregion
    }
}
