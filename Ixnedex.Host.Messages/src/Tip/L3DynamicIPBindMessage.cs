/*
 * Holds the four fields of an OLT dynamic IP bind notification and converts them to and from
 * bytes. Setters raise PropertyChanged only when the value changes, and they reject null
 * addresses, so Pack, Equals and Clone call members of every field without checks. Pack and Unpack
 * walk Link, ClientMac, ClientIp and Vid in one fixed order. GetByteLength adds up the same
 * fields' sizes, so all three must change together.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sent by the OLT when a dynamic IP/MAC binding has completed
    /// </summary>
    public class L3DynamicIPBindMessage : PackableNotifyBase, IMessageResponse, 
                                                  IEquatable<L3DynamicIPBindMessage>

    {
        /// <summary>
        /// The constructor sets each address field to a new object, and the setters refuse null, so
        /// these fields never hold null.
        /// </summary>
        private MacAddress link;
        private MacAddress clientMac;
        private IpAddress clientIp;
        private UInt16 vid;

        /// <summary>
        /// Creates a new instance of the <see cref="L3DynamicIPBindMessage"/> class.
        /// </summary>
        public L3DynamicIPBindMessage()
        {
            // Every address starts as an object because Unpack fills the existing objects in place
            // rather than creating new ones.
            this.link = new MacAddress();
			
            this.clientMac = new MacAddress();
			
            this.clientIp = new IpAddress();
			
            this.vid = 0;
			
        }
		
		            /// <summary>
            /// OLT logical link associated with client
            /// </summary>
            public MacAddress Link 
            {
                get { return this.link; }
                
                set 
                {
                    
                    // An equal value returns before the null check, so an assignment that changes
                    // nothing raises no PropertyChanged event.
                    if( value == Link ) {
                        // do nothing
                        return;
                    }
                    
                    // Rejecting null keeps link usable by Pack, Equals and Clone, which call its
                    // methods directly.
                    if( value == null ) {
                        throw new ArgumentNullException();
                    }
                    
                    this.link = value;
                    this.OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs("Link"));
                   
                }
            }
			            /// <summary>
            /// Client MAC address
            /// </summary>
            public MacAddress ClientMac 
            {
                get { return this.clientMac; }
                
                set 
                {
                    
                    // Same guard order as Link: an unchanged value exits silently, then null
                    // throws ArgumentNullException.
                    if( value == ClientMac ) {
                        // do nothing
                        return;
                    }
                    
                    if( value == null ) {
                        throw new ArgumentNullException();
                    }
                    
                    this.clientMac = value;
                    this.OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs("ClientMac"));
                   
                }
            }
			            /// <summary>
            /// Client IP address
            /// </summary>
            public IpAddress ClientIp 
            {
                get { return this.clientIp; }
                
                set 
                {
                    
                    if( value == ClientIp ) {
                        // do nothing
                        return;
                    }
                    
                    if( value == null ) {
                        throw new ArgumentNullException();
                    }
                    
                    this.clientIp = value;
                    this.OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs("ClientIp"));
                   
                }
            }
			            /// <summary>
            /// Network VLAN ID
            /// </summary>
            public UInt16 Vid 
            {
                get { return this.vid; }
                
                set 
                {
                    
                    // Vid is a value type, so only the equality guard applies. Any different
                    // number from 0 to 65535 is stored and announced.
                    if( value == Vid ) {
                        // do nothing
                        return;
                    }
                    
                    this.vid = value;
                    this.OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs("Vid"));
                   
                }
            }
			/// <summary>
		/// Gets the message's ID value.
		/// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x8007; } }

        #region IEquatable<L3DynamicIPBindMessage> Members

        /// <summary>
        /// Determines if the current object is equal to the other object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(L3DynamicIPBindMessage other)
        {
            // A null other gives false. Otherwise the fields are compared in order, and the first
            // mismatch ends the check.
            if( other == null ) {
                return false;
            }

            return this.Link.Equals(other.Link)&&
                   this.ClientMac.Equals(other.ClientMac)&&
                   this.ClientIp.Equals(other.ClientIp)&&
                   this.Vid.Equals(other.Vid)
            ;
        }

        #endregion

		/// <summary>
        /// Writes the contents of the instance to the BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // This order is the wire layout, and GetByteLength counts 6, 6, 4 and 2 bytes for
            // these fields. Vid is written in BinaryWriter's little-endian byte order.
            this.Link.Pack(writer);
            this.ClientMac.Pack(writer);
            this.ClientIp.Pack(writer);
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Reads the contents of the instance from the BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each read is wrapped so that a failure becomes a MessageUnpackException naming the
            // field that failed, which tells where a short or bad stream stopped. The caught
            // exception itself is not attached.
            try {
                // The address objects are filled in place, so their changes raise no
                // PropertyChanged from this class. Vid, below, goes through its setter and does
                // raise it.
                this.Link.Unpack(reader);
            }  catch(Exception ) { 
                throw new MessageUnpackException("Link");
            }
            try {
                this.ClientMac.Unpack(reader);
            }  catch(Exception ) { 
                throw new MessageUnpackException("ClientMac");
            }
            try {
                this.ClientIp.Unpack(reader);
            }  catch(Exception ) { 
                throw new MessageUnpackException("ClientIp");
            }
            try {
                this.Vid = reader.ReadUInt16();
            }  catch(Exception ) { 
                throw new MessageUnpackException("Vid");
            }
        }
		
		 /// <summary>
		 /// Adds fixed sizes, 6 + 6 + 4 + 2 = 18 bytes, whatever the field values are. The total
		 /// must match what Pack writes.
		 /// </summary>
		 public virtual int GetByteLength()
        {
            int length = 0;
            
                        length += 6;
			
            length += 6;
			
            length += 4;
			
            length += 2;
			
            return length;
        }
		
                /// <summary>
        /// Creates a deep clone of the L3DynamicIPBindMessage
        /// </summary>
        /// <returns>deep clone of the L3DynamicIPBindMessage</returns>
        public L3DynamicIPBindMessage Clone()
        {
            // The clone is built through the setters, using each address's own Clone result rather
            // than the same object.
            L3DynamicIPBindMessage clone = new L3DynamicIPBindMessage();
            
                        clone.Link = this.Link.Clone();
            
			
            clone.ClientMac = this.ClientMac.Clone();
            
			
            clone.ClientIp = this.ClientIp.Clone();
            
			
            clone.Vid = this.Vid;
			
            
            return clone;
        }
        
        /// <summary>
        /// The explicit ICloneable member returns the typed Clone result as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
