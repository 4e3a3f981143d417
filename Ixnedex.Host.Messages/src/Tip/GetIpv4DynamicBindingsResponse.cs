/*
 * Response half of the GetIpv4DynamicBindings exchange: a DestID plus a variable-length list of
 * IPv4 DHCP bindings. On the wire it is DestID (2 bytes), then a 2-byte count, then each binding
 * packed in turn. BindingsCount is not stored but read from the list, so the count that Pack
 * writes comes from the list itself. Unpack fills the existing list in place. The Bindings setter
 * only accepts a replacement list whose entry bounds match the current one.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the mandatory fields in the <see cref="MessageConstantsTip.TipGetIpv4BindingResponse">TipGetIpv4BindingResponse (0x1F8)</see> response message.
    /// <para />
    /// <see href="GetIpv4DynamicBindingsResponse.html">View help for MessageGetIpv4DynamicBindings</see>
    /// </summary>
    public class GetIpv4DynamicBindingsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIpv4DynamicBindingsResponse>
    {
        #region Member Variables

        //The ID/Key fields
        private ushort destID;

        //Variable Length Fields
        private BoundedList<IPv4DhcpDynamicBinding> bindings;

        #endregion
        
        #region Constructors
        /// <summary>
        /// Initialize a new instance of the GetIpv4DynamicBindingsResponse class.
        /// </summary>
        public GetIpv4DynamicBindingsResponse()
            : base()
        {
            //Init ID/Key Fields
            destID = 0;


            //Init Fields
            bindings = new BoundedList<IPv4DhcpDynamicBinding>();
        }
        #endregion
        
        /// <summary>
        /// Target destination ID
        /// </summary>
        public ushort DestID { 
            get { return destID;}
            set
            {
                if (value == DestID)
                {
                    return;
                }

                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        /// <summary>
        /// Number of structures in the Bindings field.
        /// </summary>
        public ushort BindingsCount {
            // Derived from Bindings.Count at each read, so there is no separate count to keep in
            // step with the list.
            get { return (ushort)Bindings.Count; }

        }
        /// <summary>
        /// IPv4 DHCP Bindings
        /// </summary>
        public BoundedList<IPv4DhcpDynamicBinding> Bindings { 
            get { return bindings;}
            set
            {
                if (value == this.Bindings)
                {
                    //Same as current value - no change
                    return;
                }

                // A null list is refused, which lets Pack, Equals and BindingsCount use Bindings
                // without null checks.
                if (value == null)
                {
                    //Not allowed to null a variable list
                    throw new System.ArgumentNullException();
                }
                
                // The new list must have the same MinimumEntries and MaximumEntries as the current
                // one. Starting from the constructor's default list, any replacement must
                // therefore keep the default bounds.
                if (value.MinimumEntries != bindings.MinimumEntries ||
                    value.MaximumEntries != bindings.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.bindings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 504;}
        }

        public bool Equals(GetIpv4DynamicBindingsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            
            // Bindings are compared with EntriesEqual rather than ==, so two responses holding
            // separate lists can still be equal.
            return this.DestID.Equals(other.DestID) && 
                this.Bindings.EntriesEqual(other.Bindings);

        }


        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
        
            writer.Write(BindingsCount);
            for (int i = 0; i < Bindings.Count; ++i)
            {
                ((IBytePackable)Bindings[i]).Pack(writer);
            }

        
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            ushort bindingsCount = 0;
            try
            {
                // The count is kept in a local and is not applied to any property; it only bounds
                // the read loop below.
                bindingsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BindingsCount");
            }
            
            
            try
            {
                // Clearing first makes Unpack replace the list's contents rather than append to
                // them. The loop then reads elements until the count is reached: a count of 3
                // unpacks three bindings, and a count of 0 leaves the list empty.
                Bindings.Clear();
                while (Bindings.Count < bindingsCount)
                {
                    IPv4DhcpDynamicBinding tempElement = new IPv4DhcpDynamicBinding();
                    tempElement.Unpack(reader);
                    Bindings.Add(tempElement);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from an element is rewrapped, with Bindings added
                // in front of the element's failure path. Other exception types pass through
                // unchanged.
                throw new MessageUnpackException("Bindings", ex.FailurePath);
            }
            
   
        }
        
              
        /// <summary>
        /// Each binding is counted as a fixed 30 bytes, so two bindings give 2 + 2 + 60 = 64 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int sizeBytes = 0;
            
            // DestID is a ushort (2 bytes)
            sizeBytes += 2;
                
            // BindingsCount is a ushort (2 bytes)
            sizeBytes += 2;
                
            
            // Adding size non-static memory size for Bindings
            sizeBytes += 30 * Bindings.Count;
            
            return sizeBytes;
        }


        /// <summary>
        /// Make a deep copy
        /// </summary>
        public GetIpv4DynamicBindingsResponse Clone()
        {
            GetIpv4DynamicBindingsResponse value = new GetIpv4DynamicBindingsResponse();
            value.DestID = this.DestID;
            // The clone receives Bindings.Clone() instead of this list. That list must pass the
            // setter's bound check against the clone's default list.
            value.Bindings = this.Bindings.Clone();

            return value;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
    }
}
