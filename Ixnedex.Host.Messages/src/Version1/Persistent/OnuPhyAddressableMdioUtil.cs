using OltCommunicationLib;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility for easy to use persistent connections to the OLT for OnuPhyAddressableMdio.
    /// </summary>
    public class OnuPhyAddressableMdioUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPhyAddressableMdioUtil>
    {
        /// <summary>
        /// The connection with the OLT.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Gets or sets the ONU whose mdio registers will be accessed.
        /// (Default value - default MacAddress)
        /// </summary>
        public MacAddress Onu
        {
            // The getter can return null only if the field was set to null directly, since the
            // setter rejects null.
            get { return onu; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == Onu)
                    return;

                // if the value is null, throw an exception.
                if (value == null)
                    throw new ArgumentNullException();

                // otherwise, store the new value.
                onu = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Backing field for the Onu property.
        /// </summary>
            private MacAddress onu;

        /// <summary>
        /// Gets or sets the PHY address for the Register.
        /// (Default value - 0x0)
        /// </summary>
        /// <value>
        /// where  
        /// 0x0 is related to the sily phy
        /// 0x1 is related to the line phy
        /// 0x2 is related to the gpy
        /// 0x3 - 0x1f are related to spare phys
        /// </value>
        public byte PhyAddr
        { 
			get { return phyAddr; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == PhyAddr)
                    return;

                // otherwise, store the new value.
                phyAddr = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("PhyAddr"));
            }
        }

        /// <summary>
        /// Backing field for the PhyAddr property.
        /// </summary>
        private byte phyAddr;

        /// <summary>
        /// Gets or sets the register number of the PHY.
        /// (Default value - 0x0)
        /// </summary>
        public ushort Reg
        { 
			get { return reg; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == Reg)
                    return;

                // otherwise, store the new value.
                reg = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        /// <summary>
        /// Backing field for the Reg property.
        /// </summary>
        private ushort reg;

        /// <summary>
        /// Gets or sets a description in the form of a bit mask of which bits of the register are to be read
        /// </summary>
        public ushort Mask
        {
            get { return mask; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == Mask)
                    return;

                // otherwise, store the new value.
                mask = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("Mask"));
            }
        }

        /// <summary>
        /// Backing field for the Mask property.
        /// </summary>
        private ushort mask;

        /// <summary>
        /// Gets or sets the register value
        /// </summary>
        public ushort Val
        { 
			get { return val; }
            set
            {
                // if the value is the same, there is nothing to do.
                if (value == Val)
                    return;

                // otherwise, store the new value.
                val = value;

                // send the PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// Backing field for the Val property.
        /// </summary>
        private ushort val;

        /// <summary>
        /// Initializes an instance of the OnuPhyAddressableMdioUtil class.
        /// </summary>
        /// <param name="olt">OLT connection for utility.</param>
        public OnuPhyAddressableMdioUtil(OltCommunication olt)
        {
            // Runs before the field defaults, so a null connection is stored and only fails later
            // when a request is sent.
            ReInitializeOltConnection(olt);

            //Initialize parameters to default values
            onu = new MacAddress();
            // Zero defaults select PHY address 0 and register 0 with an empty mask and value.
            phyAddr = 0;
            reg = 0x0000;
            mask = 0x0000;
            val = 0x0000;
        }

        /// <summary>
        /// Initializes an instance of the OnuPhyAddressableMdioUtil class.
        /// </summary>
        public OnuPhyAddressableMdioUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Change the OltCommunication to use for the utility.
        /// </summary>
        /// <param name="olt">OLT connection for utility.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the GetOnuPhyAddressableMdio Message
        /// </summary>
        /// <exception cref="System.TimeoutException">The time to wait for a response message was exceeded.</exception>
        /// <exception cref="System.InvalidOperationException">The object was constructed without a valid OltCommunication and no override OltCommunication was passed in.</exception>
        /// <exception cref="System.IO.IOException">An error occurred Sending or Receiving response from OLT.</exception>
        public void Get()
        {
            // ThrowErrorExceptions turns a failed result into the exception documented above, so
            // callers choose between throwing and inspecting the result.
            TryGet().ThrowErrorExceptions();
        }
            
        /// <summary>
        /// Sends the GetOnuPhyAddressableMdio Message
        /// </summary>
        /// <exception cref="System.InvalidOperationException">The object was constructed without a valid OltCommunication and no override OltCommunication was passed in.</exception>
        public GetOnuPhyAddressableMdioRequest.SendResult TryGet()
        {
            // The Get request carries only the addressing fields; Mask and Val come back in the
            // response.
            GetOnuPhyAddressableMdioRequest request = new GetOnuPhyAddressableMdioRequest();
            request.Onu = Onu;
            request.PhyAddr = PhyAddr;
            request.Reg = Reg;

            // A null olt is passed straight through, so the failure for an unset connection comes
            // from the send path.
            var result = request.TrySend(olt);
            // Properties are updated only on success, so a failed read leaves the previous values
            // in place.
            if (result.IsSuccess)
            {
                // Each assignment raises PropertyChanged only when the returned value differs from
                // the current one.
                Onu = result.Response.Onu;
                PhyAddr = result.Response.PhyAddr;
                Reg = result.Response.Reg;                
                // Mask and Val are refreshed from the device, overwriting anything the caller had
                // set locally.
                Mask = result.Response.Mask;
                Val = result.Response.Val;
            }

            return result;
        }

        /// <summary>
        /// Sends the SetOnuPhyAddressableMdio Message
        /// </summary>
        /// <exception cref="System.TimeoutException">The time to wait for a response message was exceeded.</exception>
        /// <exception cref="System.InvalidOperationException">The object was constructed without a valid OltCommunication and no override OltCommunication was passed in.</exception>
        /// <exception cref="System.IO.IOException">An error occurred Sending or Receiving response from OLT.</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the SetOnuPhyAddressableMdio Message
        /// </summary>
        /// <exception cref="System.InvalidOperationException">The object was constructed without a valid OltCommunication and no override OltCommunication was passed in.</exception>
        public SetOnuPhyAddressableMdioRequest.SendResult TrySet()
        {
            // The Set request sends all five fields, so Mask and Val must be filled in before
            // calling.
            SetOnuPhyAddressableMdioRequest request = new SetOnuPhyAddressableMdioRequest();
            request.Onu = Onu;
            request.PhyAddr = PhyAddr;
            request.Reg = Reg;
            request.Mask = Mask;
            request.Val = Val;

            var result = request.TrySend(olt);
            // Only the addressing fields are copied back; Mask and Val keep the values the caller
            // wrote.
            if (result.IsSuccess)
            {
                Onu = result.Response.Onu;
                PhyAddr = result.Response.PhyAddr;
                Reg = result.Response.Reg;                
            }

            return result;
        }

        /// <summary>
        /// Returns a clone of this object.
        /// </summary>
        /// <returns>
        /// Returns an exact copy of this object.
        /// </returns>
        public OnuPhyAddressableMdioUtil Clone()
        {
            // The clone shares the same connection object rather than a copy of it.
            OnuPhyAddressableMdioUtil clone = new OnuPhyAddressableMdioUtil(olt);
            // Onu is cloned so the clone and the original do not share one MacAddress instance.
            clone.Onu = Onu.Clone();
            clone.PhyAddr = PhyAddr;
            clone.Reg = Reg;            
            clone.Mask = Mask;
            clone.Val = Val;
            return clone;
        }

        /// <summary>
        /// Returns a clone of this object.
        /// </summary>
        /// <returns>
        /// Returns an exact copy of this object.
        /// </returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Determines whether the specified <see cref="OnuPhyAddressableMdioUtil"/> is equal to the current <see cref="OnuPhyAddressableMdioUtil"/>.
        /// </summary>
        /// <param name="other">The <see cref="OnuPhyAddressableMdioUtil"/> to compare.</param>
        /// <returns>
        /// Returns true if the specified <see cref="OnuPhyAddressableMdioUtil"/> is equal to the current <see cref="OnuPhyAddressableMdioUtil"/>
        /// </returns>
        public bool Equals(OnuPhyAddressableMdioUtil other)
        {
            if (other == null)
                return false;

            // Equality compares data fields only; the connection is not part of it.
            if (!(Onu.Equals(other.Onu) &&
                PhyAddr.Equals(other.PhyAddr) &&                
                Reg.Equals(other.Reg) &&
                Mask.Equals(other.Mask) &&
                Val.Equals(other.Val)))
                return false;

            return true;
        }

        /// <summary>
        /// Field order here sets the wire layout and must match Unpack exactly: Onu, one byte
        /// PhyAddr, then three 16-bit values.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Onu.Pack(writer);
            // PhyAddr is a byte, so it takes one byte on the wire.
            writer.Write(PhyAddr);            
            writer.Write(Reg);
            writer.Write(Mask);
            writer.Write(Val);
        }

        /// <summary>
        /// Each field is wrapped separately so a short or bad stream reports which field failed.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Onu is unpacked into the existing instance, so it is filled in place rather than
            // replaced.
            try { Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
            try { PhyAddr = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PhyAddr"); }            
            // BinaryReader reads little-endian, matching BinaryWriter in Pack.
            try { Reg = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Reg"); }
            try { Mask = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Mask"); }
            try { Val = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Val"); }           
        }
    }
}
