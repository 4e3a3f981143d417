/*
 * Keeps a local copy of one ONU port's frame-enqueuing map (port label, default priority, a
 * reserved byte and a list of priority mappings) and moves it to and from the OLT. TryGet sends a
 * get request for the current OnuPort and, on success, replaces all four values from the response.
 * TrySet sends all four and copies back only the port label. The connection is passed as-is to
 * each send, so after the parameterless constructor it stays null until ReInitializeOltConnection
 * is called.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    public class OnuPortFrameEnqueuingMapUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortFrameEnqueuingMapUtil>
    {
        private OltCommunication olt;
        private PortLabel onuPort;
        private byte defaultPri;
        private byte reserved;
        private BoundedList<OnuPortPriMapping> tables;
        
        /// <summary>
        /// Starts with an empty port label, zeroes and an empty list. The entry bounds of the list
        /// created here become the bounds that every later Tables assignment must match.
        /// </summary>
        public OnuPortFrameEnqueuingMapUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.onuPort = new PortLabel();
            this.defaultPri = 0;
            this.reserved = 0;
            this.tables = new BoundedList<OnuPortPriMapping>();
        }
        
        public OnuPortFrameEnqueuingMapUtil() : 
                this(null)
        {
        }
        
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                // After the equality short-cut, a null port is rejected with
                // ArgumentNullException, so OnuPort is never null once constructed.
                if (value == this.OnuPort)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        
        public byte DefaultPri
        {
            get
            {
                return this.defaultPri;
            }
            set
            {
                if (value == this.DefaultPri)
                {
                    return;
                }
                this.defaultPri = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultPri"));
            }
        }
        
        public byte Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value == this.Reserved)
                {
                    return;
                }
                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        
        /// <summary>
        /// Derived from the list, not stored. The byte cast keeps only the low eight bits, so a
        /// list of 300 entries would report 44.
        /// </summary>
        public byte TablesCount
        {
            get
            {
                return ((byte)(this.Tables.Count));
            }
        }
        
        public BoundedList<OnuPortPriMapping> Tables
        {
            get
            {
                return this.tables;
            }
            set
            {
                // An assignment equal to the current list is ignored. Otherwise the new list must
                // be non-null and have the same MinimumEntries and MaximumEntries as the current
                // one, or an exception is thrown and the old list stays.
                if (value == this.Tables)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (((value.MinimumEntries != this.tables.MinimumEntries) 
                            || (value.MaximumEntries != this.tables.MaximumEntries)))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.tables = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }
        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        public void Get()
        {
            // Same exchange as TryGet, but any error in the result is thrown instead of returned.
            this.TryGet().ThrowErrorExceptions();
        }
        
        public GetOnuPortFrameEnqueuingMapRequest.SendResult TryGet()
        {
            // Only the port label goes into the request. On failure the local values are left
            // untouched. On success the response's Tables goes through the setter, so a list with
            // different entry bounds raises ArgumentException after the send has already
            // succeeded.
            GetOnuPortFrameEnqueuingMapRequest request = new GetOnuPortFrameEnqueuingMapRequest();
            request.OnuPort = this.OnuPort;
            GetOnuPortFrameEnqueuingMapRequest.SendResult ret = request.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                this.OnuPort = ret.Response.OnuPort;
                this.DefaultPri = ret.Response.DefaultPri;
                this.Reserved = ret.Response.Reserved;
                this.Tables = ret.Response.Tables;
            }
            return ret;
        }
        
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        
        public SetOnuPortFrameEnqueuingMapRequest.SendResult TrySet()
        {
            // Sends every local value. On success only OnuPort is refreshed from the response; the
            // other values stay as they were sent.
            SetOnuPortFrameEnqueuingMapRequest request = new SetOnuPortFrameEnqueuingMapRequest();
            request.OnuPort = this.OnuPort;
            request.DefaultPri = this.DefaultPri;
            request.Reserved = this.Reserved;
            request.Tables = this.Tables;
            SetOnuPortFrameEnqueuingMapRequest.SendResult ret = request.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                this.OnuPort = ret.Response.OnuPort;
            }
            return ret;
        }

        /// <summary>
        /// The copy shares the same OLT connection, while the port and the table list come from
        /// their own Clone methods. The cloned list must keep the original bounds to pass the
        /// Tables setter.
        /// </summary>
        public OnuPortFrameEnqueuingMapUtil Clone()
        {
            OnuPortFrameEnqueuingMapUtil newUtil = new OnuPortFrameEnqueuingMapUtil(this.olt);
            newUtil.OnuPort = this.OnuPort.Clone();
            newUtil.DefaultPri = this.DefaultPri;
            newUtil.Reserved = this.Reserved;
            newUtil.Tables = this.Tables.Clone();
            return newUtil;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Compares port, default priority, reserved byte and then list entries, stopping at the
        /// first mismatch. The connection is not part of equality.
        /// </summary>
        public bool Equals(OnuPortFrameEnqueuingMapUtil other)
        {
            if ((other == null))
            {
                return false;
            }
            if (this.OnuPort.Equals(other.OnuPort))
            {
                if (this.DefaultPri.Equals(other.DefaultPri))
                {
                    if (this.Reserved.Equals(other.Reserved))
                    {
                        return this.Tables.EntriesEqual(other.Tables);
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Layout: the port label's own encoding, DefaultPri, Reserved, one count byte, then each
        /// mapping in list order. Unpack reads it back in the same sequence.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
            writer.Write(this.DefaultPri);
            writer.Write(this.Reserved);
            writer.Write(this.TablesCount);
            for (int i = 0; (i < this.Tables.Count); i = (i + 1))
            {
                this.Tables[i].Pack(writer);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The port is unpacked into the existing PortLabel object, so the OnuPort setter
                // and its change event are bypassed. Only MessageUnpackException is caught here
                // and re-thrown naming OnuPort with the inner FailurePath; other exception types
                // pass through as they are.
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }
            try
            {
                this.DefaultPri = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DefaultPri");
            }
            try
            {
                this.Reserved = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Reserved");
            }
            // The count is read into a local rather than stored, since TablesCount is always
            // derived from the list.
            byte tablesCount = 0;
            try
            {
                tablesCount = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("TablesCount");
            }
            try
            {
                // The list is cleared and refilled in place without the Tables setter. A count
                // byte of 3 reads three OnuPortPriMapping entries, and 0 leaves the list empty. If
                // an entry fails, the entries read before it stay in the list.
                this.Tables.Clear();
                while ((this.Tables.Count < tablesCount))
                {
                    OnuPortPriMapping item = new OnuPortPriMapping();
                    item.Unpack(reader);
                    this.Tables.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Tables", e.FailurePath);
            }
        }
    }
}
