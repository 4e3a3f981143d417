using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// To determine how frames are sent from a port, the user may set either strict rules or differential rules.
    /// If the enqueuing table is set for strict rules, the trunk will read 802.1p bits on each frame and enqueue
    /// only according to the map. If the enqueuing table is set for differential rules, the frames will be enuqeued
    /// on a first come, first serve basis.
    /// 
    /// STRICT RULES through an ONU: 
    /// TELBEZO dot1q compatible VLAN interfaces use TLV objects to configure the frame enqueuing map and enqueueing settings. 
    /// When the ONU does not have dot1q support, the ONU reads 802.1p bits of packets. Packets are classified and
    /// sent to queues based on pre-configured CoS map settings. Frames are prioritized based on the queues that are 
    /// configured for strict priority mode.
    /// 
    /// Service request TLVs are sent from OLT to ONU to describe bandwitdth requirement and SLA setting
    /// for a particular communication service flow. Each service flow is associated with a logical link ID and is assigned
    /// to a port. 802.1(p) bits of the packet header and (or) the incoming port are used in the upstream direction for
    /// classification in TELBEZO dot1q compatible ONUs.
    /// </summary>
    public class GetOnuPortFrameEnqueuingMapResponseBase : PackableNotifyBase, IEquatable<GetOnuPortFrameEnqueuingMapResponseBase>
    {
        private PortLabel onuPort;
        private byte defaultPri;
        private byte reserved;
        /// <summary>
        /// Holds the priority mappings sent on the wire after the one-byte count.
        /// </summary>
        private BoundedList<OnuPortPriMapping> tables;

        public GetOnuPortFrameEnqueuingMapResponseBase()
        {
            this.onuPort = new PortLabel();
            this.defaultPri = 0;
            this.reserved = 0;
            // This list fixes the entry bounds that any list passed later to the Tables setter
            // must share.
            this.tables = new BoundedList<OnuPortPriMapping>();
        }

        /// <summary>
        /// Creates a new instance of GetOnuPortFrameEnqueuingMapResponseBase
        /// </summary>
        public GetOnuPortFrameEnqueuingMapResponseBase(PortLabel onuPort, byte defaultPri, byte reserved, IEnumerable<OnuPortPriMapping> tables)
            :this()
        {
            this.OnuPort = onuPort;
            this.DefaultPri = defaultPri;
            this.Reserved = reserved;
            // Entries are added to the default list, so AddRange applies its bounds; a null tables
            // argument is not checked here.
            this.Tables.AddRange(tables);
        }

        /// <summary>
        /// Creates a new instance of GetOnuPortFrameEnqueuingMapResponseBase
        /// </summary>
        public GetOnuPortFrameEnqueuingMapResponseBase(PortLabel onuPort, byte defaultPri, byte reserved, params OnuPortPriMapping[] tables)
            :this()
        {
            this.OnuPort = onuPort;
            this.DefaultPri = defaultPri;
            this.Reserved = reserved;
            this.Tables.AddRange(tables);
        }
        
        /// <summary>
        /// Gets or sets the value of the OnuPort property.
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                // An equal value returns early, so no change event is raised; a null value reaches
                // the null check only when the current port is not null.
                if (value == this.OnuPort) //If nothing has changed, do nothing.
                {
                    return;
                }

                if (value == null) //Verify non-null pointer
                {
                    throw new ArgumentNullException();
                }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        /// <summary>
        /// Gets or sets the value of the DefaultPri property.
        /// </summary>
        public byte DefaultPri
        {
            get
            {
                return this.defaultPri;
            }
            set
            {
                // Both byte setters skip the change event when the value is the same, so repeated
                // unpacks of equal data stay quiet.
                if (value == this.DefaultPri) //If nothing has changed, do nothing.
                {
                    return;
                }

                this.defaultPri = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultPri"));
            }
        }

        /// <summary>
        /// Gets or sets the value of the Reserved property.
        /// </summary>
        public byte Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value == this.Reserved) //If nothing has changed, do nothing.
                {
                    return;
                }

                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Gets the number of elements in the Tables collection.
        /// </summary>
        public byte TablesCount
        {
            get
            {
                // Narrowed to a byte to match the one-byte count on the wire; more than 255 tables
                // would wrap.
                return (byte)(this.Tables as ICollection<OnuPortPriMapping>).Count;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Tables property.
        /// </summary>
        public BoundedList<OnuPortPriMapping> Tables
        {
            get
            {
                return this.tables;
            }
            set
            {
                if (value == this.Tables) //If nothing has changed, do nothing.
                {
                    return;
                }

                if (value == null) //Verify non-null pointer
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the same entry limits, or pack and unpack could go
                // beyond them.
                if (value.MinimumEntries != this.tables.MinimumEntries || value.MaximumEntries != this.tables.MaximumEntries) //Verify that numbers of entries are correct
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.tables = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }

        #region IEquatable<GetOnuPortFrameEnqueuingMapResponseBase> Members

        ///<summary>
        /// Returns whether two objects are equal.
        ///</summary>
        public bool Equals(GetOnuPortFrameEnqueuingMapResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Reserved takes part in equality, so two responses that differ only there are not
            // equal.
            return this.OnuPort.Equals(other.OnuPort)
                && this.DefaultPri.Equals(other.DefaultPri)
                && this.Reserved.Equals(other.Reserved)
                && this.Tables.EntriesEqual(other.Tables);
        }

        #endregion

        #region PackableBase Members

        ///<summary>
        ///Packs the defined fields into the given byte array.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            // Byte layout: port (8), DefaultPri, Reserved, count, then the tables. Unpack and
            // GetByteLength follow this same order.
            this.OnuPort.Pack(writer);
            writer.Write(this.DefaultPri);
            writer.Write(this.Reserved);
            writer.Write(this.TablesCount);
            // The loop uses the real count, not the byte, so past 255 tables the written count
            // would not match the tables that follow.
            for (int i = 0; i < (this.Tables as ICollection<OnuPortPriMapping>).Count; ++i)
            {
                this.Tables[i].Pack(writer);
            }
        }

        ///<summary>
        ///Unpacks the defined fields from the given stream.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("OnuPort", ex.FailurePath);
            }
            try
            {
                this.DefaultPri = reader.ReadByte();
            }
            catch (Exception)
            {
                // A read past the end of the stream is reported under this field's name, and the
                // inner exception is dropped.
                throw new MessageUnpackException("DefaultPri");
            }
            try
            {
                this.Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
            byte numTables = default(byte);
            try
            {
                numTables = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TablesCount");
            }
            try
            {
                // Cleared first so that reusing the object never keeps tables from an earlier
                // unpack.
                this.Tables.Clear();
                // Reads exactly the packed count; a zero count leaves an empty list.
                while (this.Tables.Count < numTables)
                {
                    OnuPortPriMapping newTables = new OnuPortPriMapping();
                    newTables.Unpack(reader);
                    this.Tables.Add(newTables);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException gets the "Tables" prefix; a bounds error from Add
                // passes through unchanged.
                throw new MessageUnpackException("Tables", ex.FailurePath);
            }
        }

        /// <summary>
        /// Determines the byte length of the object.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Example: a port with two tables of 3 bytes each gives 8 + 1 + 1 + 1 + 6 = 17.
            length += 8; // OnuPort (PortLabel)
            length++; // DefaultPri (Byte)
            length++; // Reserved (Byte)
            length++; // TablesCount (Byte)
            for (int i = 0; i < (this.Tables as ICollection<OnuPortPriMapping>).Count; ++i)
            {
                // Each table reports its own length, so the total follows its content and is not a
                // fixed size.
                length += this.Tables[i].GetByteLength();
            }
            return length;
        }

        #endregion

    }

    public class GetOnuPortFrameEnqueuingMapResponse : GetOnuPortFrameEnqueuingMapResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuPortFrameEnqueuingMapResponse>
    {
        ///<summary>
        /// Creates a new instance of the object.
        ///</summary>
        public GetOnuPortFrameEnqueuingMapResponse()
            :base()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// Returns the ID of the message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 197; }
        }

        #endregion

        #region IEquatable<GetOnuPortFrameEnqueuingMapResponse> Members

        ///<summary>
        /// Returns whether two objects are equal.
        ///</summary>
        public bool Equals(GetOnuPortFrameEnqueuingMapResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region PackableBase Members

        ///<summary>
        ///Packs the defined fields into the given byte array.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        ///<summary>
        ///Unpacks the defined fields from the given stream.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Determines the byte length of the object.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of the current object.
        /// </summary>
        public GetOnuPortFrameEnqueuingMapResponse Clone()
        {
            GetOnuPortFrameEnqueuingMapResponse newObject = new GetOnuPortFrameEnqueuingMapResponse();
            newObject.OnuPort = this.OnuPort.Clone();
            newObject.DefaultPri = this.DefaultPri;
            newObject.Reserved = this.Reserved;
            // Tables is cloned, so the clone shares no list with this object, and the setter
            // checks it has the same bounds.
            newObject.Tables = this.Tables.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region ToSetRequest() helper
        /// <summary>
        /// Returns a SetOnuPortFrameEnqueuingMapRequest configured to match this GetOnuPortFrameEnqueuingMapResponse.
        /// </summary>
        public SetOnuPortFrameEnqueuingMapRequest ToSetRequest()
        {
            SetOnuPortFrameEnqueuingMapRequest request = new SetOnuPortFrameEnqueuingMapRequest();
            // All fields are copied, so the response can be sent back as a set request that
            // restores this configuration.
            request.OnuPort = this.OnuPort.Clone();
            request.DefaultPri = this.DefaultPri;
            request.Reserved = this.Reserved;
            request.Tables = this.Tables.Clone();
            return request;
        }
        #endregion

    }
}
