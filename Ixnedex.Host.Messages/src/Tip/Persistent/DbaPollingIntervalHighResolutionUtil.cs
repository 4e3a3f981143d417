/*
 * Keeps a port and its eight high-resolution polling rates together with an OLT connection and
 * syncs them with the device. TryGet sends a request for the current port and, on success, copies
 * the port and rates from the reply. TrySet sends the current port and rates and, on success,
 * copies back only the port. Get and Set run the Try variants and then throw any errors through
 * ThrowErrorExceptions. The object can also be packed, compared and cloned, while the connection
 * stays outside its data.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DbaPollingIntervalHighResolutionUtil
        : PackableNotifyBase
        , ICloneable
        , IEquatable<DbaPollingIntervalHighResolutionUtil>
        
    {
        // if you add a field here, don't forget to modify the put, get, copy and pack/unpack functionality
        private OltCommunication olt;

        // FIELDS
        private PortLabel port;
        private BoundedList<ushort> rates;
        
        public DbaPollingIntervalHighResolutionUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            // Initialize all fields
            port = new PortLabel();
            // Exactly eight entries, the bounds the Rates descriptor also declares; the Rates
            // setter accepts only lists with these bounds.
            rates = new BoundedList<ushort>(8, 8);
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection supplies one; TryGet and
        /// TrySet pass whatever olt holds to TrySend.
        /// </summary>
        public DbaPollingIntervalHighResolutionUtil()
            : this(null)
        {
        }
        
        #region Properties
                
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == this.Port)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                
                port = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }

        public BoundedList<ushort> Rates
        {
            get
            {
                return rates;
            }
            set
            {
                if (value == this.Rates)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Bounds are checked against the current list, so they stay 8 and 8 for the life
                // of the object; for example, a list allowing 0 to 8 entries throws
                // ArgumentException.
                if (value.MinimumEntries != rates.MinimumEntries || value.MaximumEntries != rates.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                rates = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rates"));
            }
        }
        
        #endregion
        
        #region Network Get/Set methods
        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            var result = this.TryGet();
            result.ThrowErrorExceptions();
        }

        public GetDbaPollingIntervalHighResolutionRequest.SendResult TryGet()
        {
            
            GetDbaPollingIntervalHighResolutionRequest msg = new GetDbaPollingIntervalHighResolutionRequest();
            // The request gets the same PortLabel reference, not a copy.
            msg.Port = this.Port;
            
            GetDbaPollingIntervalHighResolutionRequest.SendResult result = msg.TrySend(olt);
            
            if (result.IsSuccess)
            {
                this.Port = result.Response.Port;
                // The reply's list passes through the Rates setter, so a list with bounds other
                // than 8 and 8 throws ArgumentException here, after the send succeeded.
                this.Rates = result.Response.Rates;
                
            }
            return result;
        }

        public void Set()
        {
            var result = this.TrySet();
            result.ThrowErrorExceptions();
        }

        public SetDbaPollingIntervalHighResolutionRequest.SendResult TrySet()
        {
            
            SetDbaPollingIntervalHighResolutionRequest msg = new SetDbaPollingIntervalHighResolutionRequest();
            msg.Port = this.Port;
            msg.Rates = this.Rates;
            
            SetDbaPollingIntervalHighResolutionRequest.SendResult result = msg.TrySend(olt);
            
            if (result.IsSuccess)
            {
                // Rates are not refreshed from the set reply; they stay as sent.
                this.Port = result.Response.Port;
            }
            return result;
        }
        #endregion
        
        #region Other methods
        
        public DbaPollingIntervalHighResolutionUtil Clone()
        {
            DbaPollingIntervalHighResolutionUtil clone = new DbaPollingIntervalHighResolutionUtil(this.olt);

            clone.Port = (PortLabel)this.Port.Clone();
            clone.Rates = this.Rates.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }

        public bool Equals(DbaPollingIntervalHighResolutionUtil other)
        {
            if (other == null)
                return false;

            // Rates are compared entry by entry with EntriesEqual; the connection is ignored.
            return this.Port.Equals(other.Port) &&
                this.Rates.EntriesEqual(other.Rates);
        }

        #region Pack/unpack methods
        
        /// <summary>
        /// The layout is the port, then each rate as a two-byte little-endian ushort, so eight
        /// rates add 16 bytes after the port.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            for (int i=0; i<this.Rates.Count; i++) {
                writer.Write(this.Rates[i]);
            }
        }
        /// <summary>
        /// Reads into the existing objects: the port unpacks in place, and rates are overwritten by
        /// index for the list's current count, with no count read from the stream. Any failure,
        /// including running out of bytes, surfaces as a MessageUnpackException naming Port or
        /// Rates.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            
            try
            {
                for (int i=0; i<this.Rates.Count; i++) {
                    this.Rates[i] = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Rates");
            }
        }
        #endregion
        #endregion
    }
}
