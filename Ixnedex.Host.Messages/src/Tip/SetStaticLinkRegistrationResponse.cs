// THIS FILE IS AUTO GENERATED. ANY HAND MODIFICATIONS MAY BE OVERWRITTEN BY LATER CODEGENS.
using System;
using System.IO;
using System.ComponentModel;
using System.Net.NetworkInformation;
using Utilities;
using Ixnedex.Host.Messages.Oam.Structures;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The response payload is only the 6-byte LinkMac echoed back by the head-end.
    /// </summary>
    public class SetStaticLinkRegistrationResponseBase : PackableNotifyBase, IEquatable<SetStaticLinkRegistrationResponseBase>
    {
        #region Fields
        
        private Utilities.MacAddress linkMac;
        
        #endregion Fields
        #region ctor
        
        public SetStaticLinkRegistrationResponseBase() : base()
        {
            // Starts non-null so that Unpack can fill it in place and Pack can write it without a
            // check.
            linkMac = new Utilities.MacAddress();
            
        }
        
        public SetStaticLinkRegistrationResponseBase(Utilities.MacAddress linkMac) : 
            this()
        {
            LinkMac = linkMac;
        }
        #endregion ctor
        #region Properties
        
        /// <summary>
        /// Target logical link
        /// </summary>
        public Utilities.MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                // As in the request, an equal value returns before the null check, so the null
                // test must come after it.
                if (value == LinkMac) return;
                if(value == null) throw new ArgumentNullException();
                linkMac = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        #endregion  Properties
        #region Methods
        
        /// <summary>
        /// Compares this object to another SetStaticLinkRegistrationResponseBase object
        /// </summary>
        /// <param name="other">The SetStaticLinkRegistrationResponseBase to compare</param>
        /// <returns>True if fields are equal</returns>
        public bool Equals(SetStaticLinkRegistrationResponseBase other)
        {
            if (other == null)
                return false;
            
            return true
                   && LinkMac.Equals(other.LinkMac)
                ;
        }
        
        /// <summary>
        /// Serializes SetStaticLinkRegistrationResponseBase object to writer.
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            LinkMac.Pack(writer);
        }
        
        /// <summary>
        /// Deserializes SetStaticLinkRegistrationResponseBase object from reader.
        /// </summary>
        /// <param name="reader">The binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any read failure, including a short stream, is reported as a MessageUnpackException
            // for LinkMac.
            try
            {
                LinkMac.Unpack(reader);
            }
            catch(Exception) { throw new MessageUnpackException("LinkMac"); }
        }
        
        /// <summary>
        /// Gets SetStaticLinkRegistrationResponseBase object byte length
        /// <para>(Byte length of the payload, doesn't include MessageId</para>
        /// <para>field or Payload length field.)</para>
        /// </summary>
        /// <returns>integer value representing length</returns>
        public virtual int GetByteLength()
        {
            // One 6-byte MAC. The "total = 0" comment is the offset before it is added.
            int temp = 0;
            temp += 6; // size = 6 total = 0
            return temp;
        }
        #endregion Methods
    }
    /// <summary>
    /// Set StaticLinkRegistration response message
    /// <para>OpCode: 0x232</para>
    /// </summary>
    public class SetStaticLinkRegistrationResponse : SetStaticLinkRegistrationResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<SetStaticLinkRegistrationResponse>
    {
        #region Constructors  
        public SetStaticLinkRegistrationResponse () : 
        base()
        { }
        
        #endregion Constructors
        #region Properties  
        /// <summary>
        /// Shares opcode 0x232 with the request, which is what pairs the two messages.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x232; }
        }
        #endregion  Properties
        #region Methods  
        
        /// <summary>
        /// Compares this object to another SetStaticLinkRegistrationResponse object
        /// </summary>
        /// <param name="other">The SetStaticLinkRegistrationResponse to compare</param>
        /// <returns>True if fields are equal</returns>
        public bool Equals(SetStaticLinkRegistrationResponse other)
        {
             if (other == null)
                 return false;

            return base.Equals(other);
        }
        
        /// <summary>
        /// Serializes SetStaticLinkRegistrationResponse object to writer.
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Deserializes SetStaticLinkRegistrationResponse object from reader.
        /// </summary>
        /// <param name="reader">The binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Gets SetStaticLinkRegistrationResponse object byte length
        /// <para>(Byte length of the payload, doesn't include MessageId</para>
        /// <para>field or Payload length field.)</para>
        /// </summary>
        /// <returns>integer value representing length</returns>
        public override int GetByteLength()
        {
            int temp = 0;
            temp += base.GetByteLength();
            return temp;
        }
        
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>A copy of this object</returns>
        public SetStaticLinkRegistrationResponse Clone()
        {
            var guy = new SetStaticLinkRegistrationResponse();
            guy.LinkMac = LinkMac.Clone();
            return guy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Converts this response message to a Get request message
        /// </summary>
        /// <returns>A converted request message</returns>
        public GetStaticLinkRegistrationRequest ToGetRequest()
        {
            var guy = new GetStaticLinkRegistrationRequest();
            guy.LinkMac = LinkMac.Clone();
            return guy;
        }
        #endregion Methods
    }
}
