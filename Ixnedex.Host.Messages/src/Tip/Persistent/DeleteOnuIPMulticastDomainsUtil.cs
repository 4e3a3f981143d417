/*
 * Wraps an ONU multicast domain delete as a reusable object that holds an OLT connection, a target
 * MAC and a domain ID list, and sends them on demand as a DeleteOnuIPMulticastDomainsRequest.
 * TryDelete builds the request from the current fields, sends it, and on success copies the
 * reply's MAC back into Onu; Delete does the same but throws on error. The parameterless
 * constructor leaves the connection null, so ReInitializeOltConnection must supply one before
 * deleting. Pack and Unpack use the request's layout: MAC, count byte, then the IDs.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using System.IO;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteOnuIPMulticastDomainsUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteOnuIPMulticastDomainsUtil>
    {
        /// <summary>
        /// Left out of Equals and Pack; Clone passes this same connection to the copy.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onu;
        private BoundedList<byte> domainIDs;
    
        public DeleteOnuIPMulticastDomainsUtil(OltCommunication olt) : base()
        {
            ReInitializeOltConnection(olt);
            this.onu = new MacAddress();
            domainIDs = new BoundedList<byte>();
        }
        
        public DeleteOnuIPMulticastDomainsUtil() : this(null)
        {
        }
    
        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                if (value == this.Onu) return;
                if (value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged("Onu");
            }
        }
        /// <summary>
        /// Number of elements in Domain I Ds
        /// </summary>
        public byte DomainIDsCount
        {
            get
            {
                return (byte)DomainIDs.Count;
            }
        }
        /// <summary>
        /// ONU multicast domain IDs
        /// </summary>
        public BoundedList<byte> DomainIDs
        {
            get
            {
                return domainIDs;
            }
            set
            {
                if (object.ReferenceEquals(value, this.DomainIDs)) return;
                if (value == null) throw new ArgumentNullException();
                // Uses the same bound check as the request, so a replacement list must keep the
                // limits set at construction.
                if (value.MinimumEntries != domainIDs.MinimumEntries ||
                    value.MaximumEntries != domainIDs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                domainIDs = value;
                OnPropertyChanged("DomainIDs");
            }
        }
        /// <summary>
        /// Replaces the connection used by later TryDelete calls and leaves the field values
        /// unchanged.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Delete()
        {
            // Any error reported by the send is turned into an exception by ThrowErrorExceptions.
            TryDelete().ThrowErrorExceptions();
        }
        /// <returns>Result of sending</returns>
        public DeleteOnuIPMulticastDomainsRequest.SendResult TryDelete()
        {
            DeleteOnuIPMulticastDomainsRequest request = new DeleteOnuIPMulticastDomainsRequest();
            request.Onu = Onu;
            // The request receives this object's list instance itself, not a copy.
            request.DomainIDs = DomainIDs;
            // With a null connection, this call dereferences null inside TrySend and throws
            // NullReferenceException.
            DeleteOnuIPMulticastDomainsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Onu is refreshed from the reply only on success. If the reply's MAC had
                // differed, SendResult would already have thrown.
                Onu = result.Response.Onu;
            }
            return result;
        }
    
        #region ICloneable Members
    
        public DeleteOnuIPMulticastDomainsUtil Clone()
        {
            DeleteOnuIPMulticastDomainsUtil tmp = new DeleteOnuIPMulticastDomainsUtil(olt);
            // Clones the MAC and the list but shares the connection.
            tmp.Onu = Onu.Clone();
            tmp.DomainIDs = DomainIDs.Clone();
            return tmp;
        }
    
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion ICloneable Members
    
        public bool Equals(DeleteOnuIPMulticastDomainsUtil other)
        {
            if (object.ReferenceEquals(other, null)) return false;
            // Ignores the connection and compares only the MAC and the ID entries.
            return (Onu.Equals(other.Onu)) && (DomainIDs.EntriesEqual(other.DomainIDs));
        }
    
        ///////////////////////////////////////////// IPackable Methods /////////////////////////////////////////////
    
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(DomainIDsCount);
            for (int i = 0; i < DomainIDs.Count; i++)
            {
                writer.Write(DomainIDs[i]);
            }
        }
    
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Onu.Unpack(reader);
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Onu");
            }
            byte domainIDsCountTmp = default(byte);
            try
            {
                domainIDsCountTmp = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DomainIDsCount");
            }
            try
            {
                // Clears the list, then reads exactly the number of IDs given by the count byte,
                // so unpacking replaces any previous list.
                DomainIDs.Clear();
                while (DomainIDs.Count < domainIDsCountTmp)
                {
                    byte temp = reader.ReadByte();
                    DomainIDs.Add(temp);
                }
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DomainIDs");
            }
        }
    }
}
