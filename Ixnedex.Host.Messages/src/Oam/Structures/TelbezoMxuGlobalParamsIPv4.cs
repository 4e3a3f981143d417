/*
 * Holds the IPv4 variant of the MxU global parameters: the management ONU address, mask and
 * gateway, plus the customer VLAN, service VLAN and priority. The base class handles the Width
 * classifier and its own bytes, and this class appends a fixed 17-byte body. Pack,
 * UnpackClassifiedFields and GetSpecificByteLength must all agree on the same field order and
 * sizes. Each setter raises PropertyChanged only when the value really changes, and Width stays
 * pinned to IPv4 once the constructor sets it.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO MxU Global Params IPv4
    /// </summary>
    public class TelbezoMxuGlobalParamsIPv4 : TelbezoMxuGlobalParamsBase, IEquatable<TelbezoMxuGlobalParamsIPv4>
    {
        #region Values

        /// <summary>
        /// Management ONU IP Address
        /// </summary>
        IpAddress onuIPAddress;

        /// <summary>
        /// Management ONU Mask Address
        /// </summary>
        IpAddress onuNetworkMask;

        /// <summary>
        /// Management ONU default Gateway
        /// </summary>
        IpAddress onuDefaultGW;

        /// <summary>
        /// Management Data Customer VLAN
        /// </summary>
        ushort dataCVlan;

        /// <summary>
        /// Management Data Service VLAN
        /// </summary>
        ushort dataSVlan;

        /// <summary>
        /// Management Data Priority
        /// </summary>
        byte dataPriority;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMxuGlobalParamsIPv4"/> class.
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4()
        {
            // All three addresses start as fresh instances so none is null, and later unpacking
            // fills these same instances in place.
            onuIPAddress = new IpAddress();
            
            onuNetworkMask = new IpAddress();
            
            onuDefaultGW = new IpAddress();
            
            dataCVlan = 0;
            
            dataSVlan = 0;
            
            dataPriority = 0;

            // Width is assigned through base because this class's own Width setter stores nothing;
            // it only rejects values other than IPv4.
            base.Width = TelbezoMxuGlobalParamsWidth.IPv4;
        }
    
        /// <summary>
        /// The values go through the properties after this(), so a null address throws
        /// ArgumentNullException and each differing value raises PropertyChanged.
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4(IpAddress onuIPAddress, IpAddress onuNetworkMask, IpAddress onuDefaultGW, ushort dataCVlan, ushort dataSVlan, byte dataPriority)
            : this()
        {
            OnuIPAddress = onuIPAddress;
            OnuNetworkMask = onuNetworkMask;
            OnuDefaultGW = onuDefaultGW;
            DataCVlan = dataCVlan;
            DataSVlan = dataSVlan;
            DataPriority = dataPriority;
        }

            /// <summary>
        /// Gets or sets the OnuIPAddress
        /// </summary>
        public IpAddress OnuIPAddress
        {
            get
            {
                return onuIPAddress;
            }
            set
            {
                // A value that compares == to the current one returns early without an event.
                // Otherwise null throws and the old address stays.
                if (value == OnuIPAddress)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuIPAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuIPAddress"));
            }
        }
    
        /// <summary>
        /// Gets or sets the OnuNetworkMask
        /// </summary>
        public IpAddress OnuNetworkMask
        {
            get
            {
                return onuNetworkMask;
            }
            set
            {
                if (value == OnuNetworkMask)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuNetworkMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuNetworkMask"));
            }
        }
    
        /// <summary>
        /// Gets or sets the OnuDefaultGW
        /// </summary>
        public IpAddress OnuDefaultGW
        {
            get
            {
                return onuDefaultGW;
            }
            set
            {
                if (value == OnuDefaultGW)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuDefaultGW = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuDefaultGW"));
            }
        }
        
        /// <summary>
        /// Gets or sets the DataCVlan
        /// </summary>
        public ushort DataCVlan
        {
            get
            {
                return dataCVlan;
            }
            set
            {
                // An assignment of the same value is ignored, so no PropertyChanged fires for it;
                // any other ushort from 0 through 65535 is stored.
                if (value == DataCVlan)
                {
                    return;
                }

                dataCVlan = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DataCVlan"));
            }
        }
        
        /// <summary>
        /// Gets or sets the DataSVlan
        /// </summary>
        public ushort DataSVlan
        {
            get
            {
                return dataSVlan;
            }
            set
            {
                if (value == DataSVlan)
                {
                    return;
                }

                dataSVlan = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DataSVlan"));
            }
        }
        
        /// <summary>
        /// Gets or sets the DataPriority
        /// </summary>
        public byte DataPriority
        {
            get
            {
                return dataPriority;
            }
            set
            {
                // Any byte from 0 through 255 is accepted; only a repeat of the current value is
                // skipped.
                if (value == DataPriority)
                {
                    return;
                }

                dataPriority = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DataPriority"));
            }
        }

        /// <summary>
        /// Gets or sets the object's classifier
        /// </summary>
        public override TelbezoMxuGlobalParamsWidth Width
        {
            // Reads the value the constructor stored in the base.
            get
            {
                return base.Width;
            }
            set
            {
                // Any classifier other than IPv4 throws MessageFrameworkOperationException.
                // Assigning IPv4 is accepted and changes nothing.
                if (value != TelbezoMxuGlobalParamsWidth.IPv4)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv4");
                }
            }
        }
        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>true if the two objects are equal; otherwise, false.</returns>
        public bool Equals(TelbezoMxuGlobalParamsIPv4 other)
        {
            if (other == null)
            {
                return false;
            }

            // base.Equals runs first, then each address is compared with its Equals and each
            // number by value. The first mismatch ends the chain with false.
            if (base.Equals(other)
                && this.OnuIPAddress.Equals(other.OnuIPAddress)
                && this.OnuNetworkMask.Equals(other.OnuNetworkMask)
                && this.OnuDefaultGW.Equals(other.OnuDefaultGW)
                && this.DataCVlan.Equals(other.DataCVlan)
                && this.DataSVlan.Equals(other.DataSVlan)
                && this.DataPriority.Equals(other.DataPriority))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(TelbezoMxuGlobalParamsBase other)
        {
            // This succeeds only for another TelbezoMxuGlobalParamsIPv4 or a subclass; other Width
            // variants return false before the cast.
            return other != null && typeof(TelbezoMxuGlobalParamsIPv4).IsAssignableFrom(other.GetType()) && Equals((TelbezoMxuGlobalParamsIPv4)other);
        }
    
        public override void Pack(BinaryWriter writer)
        {
            // The base bytes go first, then the addresses, then the two VLANs and the priority.
            // BinaryWriter writes each ushort low byte first.
            base.Pack(writer);
            
            // Each IpAddress writes itself, and the length count reckons four bytes for each.
            OnuIPAddress.Pack(writer);
            
            OnuNetworkMask.Pack(writer);
            
            OnuDefaultGW.Pack(writer);
            
            writer.Write(DataCVlan);

            writer.Write(DataSVlan);

            writer.Write(DataPriority);
        }

        /// <summary>
        /// Clones this object as the specific type.
        /// </summary>
        public TelbezoMxuGlobalParamsIPv4 CloneSpecific()
        {
            // A fresh instance already carries Width IPv4 from its constructor, so Width is not
            // copied.
            TelbezoMxuGlobalParamsIPv4 result = new TelbezoMxuGlobalParamsIPv4();
            // The addresses are cloned rather than shared, because UnpackClassifiedFields rewrites
            // address instances in place and a shared one would change both objects.
            result.OnuIPAddress = this.OnuIPAddress.Clone();
            result.OnuNetworkMask = this.OnuNetworkMask.Clone();
            result.OnuDefaultGW = this.OnuDefaultGW.Clone();
            result.DataCVlan = this.DataCVlan;
            result.DataSVlan = this.DataSVlan;
            result.DataPriority = this.DataPriority;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // This counts 4 bytes for each of the three addresses, 2 for each VLAN and 1 for the
            // priority: 4+4+4+2+2+1 = 17, which has to match what Pack writes after the base.
            length += 4;
            length += 4;
            length += 4;
            length += 2;
            length += 2;
            length++;
            return length;
        }
        
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // This unpacks into the existing address object rather than replacing it, so no
                // PropertyChanged is raised for the address fields.
                OnuIPAddress.Unpack(reader);
            }
            catch (Exception)
            {
                // Each field has its own try, so the MessageUnpackException names the field that
                // failed. The inner exception is not kept, and fields read before the failure stay
                // updated.
                throw new MessageUnpackException("OnuIPAddress");
            }
            
            try
            {
                OnuNetworkMask.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuNetworkMask");
            }
            
            try
            {
                OnuDefaultGW.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuDefaultGW");
            }
            
            try
            {
                // ReadUInt16 reads two bytes low byte first, matching the order Pack wrote them.
                // Assigning through the property raises PropertyChanged when the value differs.
                DataCVlan = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DataCVlan");
            }

            try
            {
                DataSVlan = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DataSVlan");
            }

            try
            {
                // The priority is a single byte and the last of the 17 body bytes.
                DataPriority = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DataPriority");
            }
        }

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
