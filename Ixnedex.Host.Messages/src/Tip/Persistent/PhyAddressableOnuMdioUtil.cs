using System;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    // The Persistent class can be used to GET/SET data, and mapping between 
    // wrappers is provided in the class. Also, these classes can be used for 
    // data-binding directly to the UI since they support 
    // PropertyChanged event notification.
    public class PhyAddressableOnuMdioUtil : PackableNotifyBase, ICloneable, IEquatable<PhyAddressableOnuMdioUtil>
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; ReInitializeOltConnection must
        /// give it a value before Get or Set.
        /// </summary>
        private OltCommunication olt;
        
        /// <summary>
        /// Constructor to initialize the persistent class such that it can be used for later GET/SET operations; in particular this object will have state derived from the olt argument.
        /// </summary>
        /// <param name="olt">The OLT that will service future GET/SET operations as required for persisting operations with the device.</param>
        public PhyAddressableOnuMdioUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Every field starts at a defined value so Pack and Equals work before any Get; the
            // ONU is never left null.
            this.onu = new MacAddress();
            this.phyAddr = 0;
            this.reg = 0;
            this.mask = 0;
            this.val = 0;
        }

        public PhyAddressableOnuMdioUtil() : this(null)
        {
        }

        /// <summary>
        /// ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // Returning on an equal value keeps bound UI from seeing change events when
                // nothing changed.
                if (value == this.Onu) return; // No change
                // A null ONU is rejected here because Pack, Clone and Equals dereference it
                // without checking.
                if (value == null) throw new ArgumentNullException();    // Can't assign NULL reference to non-nullable objects
                this.onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Phy Addr
        /// </summary>
        public byte PhyAddr
        {
            get { return this.phyAddr; }
            set
            {
                if (value == this.PhyAddr) return; // No change
                this.phyAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhyAddr"));
            }
        }

        /// <summary>
        /// Register number
        /// </summary>
        public UInt16 Reg
        {
            get { return this.reg; }
            set
            {
                if (value == this.Reg) return; // No change
                this.reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        /// <summary>
        /// Register bit mask
        /// </summary>
        public UInt16 Mask
        {
            get { return this.mask; }
            set
            {
                if (value == this.Mask) return; // No change
                this.mask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mask"));
            }
        }

        /// <summary>
        /// Register value
        /// </summary>
        public UInt16 Val
        {
            get { return this.val; }
            set
            {
                if (value == this.Val) return; // No change
                this.val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// Instructs this message object to use the specified OLT for generating communications triggered by messages involving this object.
        /// </summary>
        /// <param name="olt">The OLT to use for future communications triggered by messages from this object.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Get the values of the fields in this object from the Tip. This method MAY throw a MessageConnectionException.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Get the values of the fields in this object from the Tip. This method does not throw exceptions should a transmission or reception fail.
        /// In the circumstance that you want to get all properties for this object instance, you would be checking the ResponseState member of the return value for one of 
        /// <code>SendResponseState.Success</code> or <code>SendResponseState.SuccessWithIDFieldMismatch</code>.
        /// </summary>
        public GetPhyAddressableOnuMdioRequest.SendResult TryGet()
        {
            var request = new GetPhyAddressableOnuMdioRequest();
            // Only the ID fields go out in a Get; Mask and Val are filled in from the reply.
            request.Onu = this.Onu;
            request.PhyAddr = this.PhyAddr;
            request.Reg = this.Reg;
            var result = request.TrySend(this.olt);
            // Local state changes only on success, so a failed or timed-out read leaves the
            // previous values in place.
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
                this.PhyAddr = result.Response.PhyAddr;
                this.Reg = result.Response.Reg;
                this.Mask = result.Response.Mask;
                this.Val = result.Response.Val;
            }
            return result;
        }

        /// <summary>
        /// Sets the values of the fields in this object to the Tip. This method MAY throw a MessageConnectionException.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Sets the values of the fields in this object to the Tip. This method does not throw exceptions should a transmission or reception fail.
        /// In the circumstance that you want to set the properties for this object instance, you would be checking the ResponseState member of the return value for one of 
        /// <code>SendResponseState.Success</code> or <code>SendResponseState.SuccessWithIDFieldMismatch</code>.
        /// </summary>
        public SetPhyAddressableOnuMdioRequest.SendResult TrySet()
        {
            var request = new SetPhyAddressableOnuMdioRequest();
            // The request shares this object's MacAddress instance rather than a clone.
            request.Onu = this.Onu;
            request.PhyAddr = this.PhyAddr;
            request.Reg = this.Reg;
            request.Mask = this.Mask;
            request.Val = this.Val;
            var result = request.TrySend(this.olt);
            // Only the ID fields are copied back from a Set reply; Mask and Val keep the values
            // that were sent.
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
                this.PhyAddr = result.Response.PhyAddr;
                this.Reg = result.Response.Reg;
            }
            return result;
        }

        /// <summary>
        /// Allows a deep-copy clone of an instance of this object.
        /// </summary>
        /// <returns>An instance of this object, copied from the supplied instance.</returns>
        public PhyAddressableOnuMdioUtil Clone()
        {
            // The clone shares the same OLT connection but gets its own copy of the ONU address.
            var rhs = new PhyAddressableOnuMdioUtil(this.olt);
            rhs.Onu = this.Onu.Clone();
            rhs.PhyAddr = this.PhyAddr;
            rhs.Reg = this.Reg;
            rhs.Mask = this.Mask;
            rhs.Val = this.Val;
            return rhs;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Test if two instances of this object are equal.
        /// </summary>
        /// <param name="other">The other instance of the attribute list to compare to.</param>
        /// <returns>Returns true if calling instance is equivalent to the 'other' instance.</returns>
        public bool Equals(PhyAddressableOnuMdioUtil other)
        {
            if (other == null) return false;
            return (this.Onu.Equals(other.Onu)) && (this.PhyAddr.Equals(other.PhyAddr)) && (this.Reg.Equals(other.Reg)) && (this.Mask.Equals(other.Mask)) && (this.Val.Equals(other.Val));
        }

        /// <summary>
        /// Field order here is the wire order and must match Unpack: ONU, PhyAddr (1 byte), then
        /// Reg, Mask and Val (2 bytes each).
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write(this.PhyAddr);
            writer.Write(this.Reg);
            writer.Write(this.Mask);
            writer.Write(this.Val);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so a short stream reports which field failed; fields read
            // before the failure keep their new values.
            try { this.Onu.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("Onu"); }
            try { this.PhyAddr = reader.ReadByte(); } catch(Exception) { throw new MessageUnpackException("PhyAddr"); }
            try { this.Reg = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Reg"); }
            try { this.Mask = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Mask"); }
            try { this.Val = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("Val"); }
        }
        
        
        //Key Fields
        private MacAddress onu;

        private byte phyAddr;

        private UInt16 reg;

        private UInt16 mask;

        private UInt16 val;
    }
}
