/*
 * Keeps a local copy of one destination's DHCP option 82 data, a destination ID plus a byte list,
 * and syncs it with a device over an OltCommunication link. TryGet sends a request keyed by DestID
 * and, on success, replaces the local values with the response. TrySet sends the local values and,
 * on success, takes back only the DestID. Get and Set wrap these and pass the result to
 * ThrowErrorExceptions. Pack and Unpack give the object its own byte layout.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Ipv4DhcpOption82DataForDestinationUtil:PackableNotifyBase, ICloneable, IEquatable<Ipv4DhcpOption82DataForDestinationUtil>
    {
        private OltCommunication olt;
        private ushort destID;
        private BoundedList<byte> data;
        /// <summary>
        /// The connection is stored first; the parameterless constructor stores null, and
        /// ReInitializeOltConnection can set the connection later.
        /// </summary>
        public Ipv4DhcpOption82DataForDestinationUtil(OltCommunication olt){this.ReInitializeOltConnection(olt);
            this.destID = 0;
            this.data = new BoundedList<byte>();}
        public Ipv4DhcpOption82DataForDestinationUtil():this(null)
        {}
        public ushort DestID { get { return this.destID; } set { if(value == this.DestID) return; this.destID = value; this.OnPropertyChanged(new PropertyChangedEventArgs("DestID")); } }
        public byte DataCount { get{ return (byte)this.Data.Count;} }
        /// <summary>
        /// Assigning the same reference does nothing and raises no PropertyChanged, null is
        /// rejected, and only a list with the same MinimumEntries and MaximumEntries as the current
        /// one is accepted.
        /// </summary>
        public BoundedList<byte> Data { get { return this.data; } set { if(ReferenceEquals(value, this.Data)) return; if(null == value) throw new ArgumentNullException(); if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); this.data = value; this.OnPropertyChanged(new PropertyChangedEventArgs("Data")); } }
        public void ReInitializeOltConnection(OltCommunication olt){this.olt = olt;}
        public void Get(){TryGet().ThrowErrorExceptions();}
        public GetIpv4DhcpOption82DataForDestinationRequest.SendResult TryGet()
        {var request = new GetIpv4DhcpOption82DataForDestinationRequest();
            request.DestID = this.DestID;
            var result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                this.DestID = result.Response.DestID;
                // The response's list itself goes through the Data setter, so it must have the
                // same bounds as the current list or ArgumentException is thrown.
                this.Data = result.Response.Data;
            }
            return result;
        }
        public void Set(){TrySet().ThrowErrorExceptions();}
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult TrySet()
        {var request = new SetIpv4DhcpOption82DataForDestinationRequest();
            request.DestID = this.DestID;
            // The request is given this object's own Data list, so the two share one instance.
            request.Data = this.Data;
            var result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                // Only the ID is taken from the Set response; Data stays as it was sent.
                this.DestID = result.Response.DestID;
            }
            return result;
        }
        public Ipv4DhcpOption82DataForDestinationUtil Clone()
        {
            // Data is duplicated with Clone rather than shared, while the connection object is
            // passed along as it is.
            var result = new Ipv4DhcpOption82DataForDestinationUtil(this.olt);
            result.DestID = this.DestID;
            result.Data = this.Data.Clone();
            return result;
        }
        object ICloneable.Clone(){ return this.Clone(); }
        /// <summary>
        /// Equality compares DestID and the Data entries only and ignores the connection.
        /// </summary>
        public bool Equals(Ipv4DhcpOption82DataForDestinationUtil other) {if(ReferenceEquals(other, null) == true) return false;
            return this.DestID.Equals(other.DestID) && this.Data.EntriesEqual(other.Data); }
        /// <summary>
        /// Layout is DestID as a little-endian ushort, one count byte, then the data bytes; for
        /// DestID 7 and Data {1, 2} that gives 07 00 02 01 02, which is five bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(DataCount);
            for(int index = 0; index < this.Data.Count; ++index)
                writer.Write(this.Data[index]);
        }
        /// <summary>
        /// Fields are read in the same order Pack writes them, and each failure names its field in
        /// a MessageUnpackException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try{this.DestID = reader.ReadUInt16();}
            catch(Exception exception){throw new MessageUnpackException("DestID");}
            var dataCount = (byte)0;
            try{dataCount = reader.ReadByte();}
            catch(Exception exception){throw new MessageUnpackException("DataCount");}
            try
            {
                // Data is emptied before it is refilled, so a short stream leaves it holding only
                // the bytes read before the failure.
                this.Data.Clear();
                while(this.Data.Count < dataCount)
                {
                    var data = reader.ReadByte();
                    this.Data.Add(data);
                }
            }
            catch(Exception exception){throw new MessageUnpackException("Data");}
        }
    }
}
