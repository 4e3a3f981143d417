/*
 * Holds one ONU's IGMP VLAN provisioning: the ONU address, the action for unmanaged groups and a
 * list of VLAN entries, together with an OLT connection. TryGet sends a get request keyed by Onu
 * and, on success, copies all three fields from the reply. TrySet sends all three, but on success
 * copies back only Onu. Pack and Unpack use the ONU address, a one-byte action, a one-byte count
 * and then each VLAN entry in order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OnuIgmpVlanProvisioningUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIgmpVlanProvisioningUtil>
    {
        /// <summary>
        /// Set only through ReInitializeOltConnection. It is null after the parameterless
        /// constructor until a connection is supplied.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress onu;
        /// <summary>
        /// Starts as Discard, so a new object packs Discard unless it is changed or filled by
        /// TryGet.
        /// </summary>
        private OnuIgmpVlanGroupAction actionForUnmanaged;
        private BoundedList<OnuOneIgmpVlan> vlans;
        

        #region Constructor(s)
        public OnuIgmpVlanProvisioningUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            this.onu = new MacAddress();
            this.actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
            this.vlans = new BoundedList<OnuOneIgmpVlan>();
            
        }

        public OnuIgmpVlanProvisioningUtil()
            : this(null)
        {
        }
        #endregion
        #region Persistent Properties
        //#Name persisted
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                // A value equal under == raises no event. Null throws, so Onu is never null.
                if (value == this.Onu) return;
                if (value == null) throw new ArgumentNullException();

                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        //#Name persisted
        public OnuIgmpVlanGroupAction ActionForUnmanaged
        {
            get { return actionForUnmanaged; }
            set
            {
                // There is no null check because the value is an enum. An equal value raises no
                // event.
                if (value == this.ActionForUnmanaged) return;
                

                actionForUnmanaged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActionForUnmanaged"));
            }
        }

        /// <summary>
        /// Cast to byte to fit the one-byte count that Pack writes.
        /// </summary>
        public byte VlansCount { get { return (byte)this.Vlans.Count; } }

        //#Name persisted
        public BoundedList<OnuOneIgmpVlan> Vlans
        {
            get { return vlans; }
            set
            {
                if (value == this.Vlans) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must keep the current minimum and maximum entries, or
                // ArgumentException is thrown and the old list stays in place.
                if (value.MinimumEntries != this.vlans.MinimumEntries
                      || value.MaximumEntries != this.vlans.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");



                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }
        
        #endregion
        #region Normal Methods
        
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;            
        }

        

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only Onu is put in the get request. On success, Onu, ActionForUnmanaged and Vlans are
        /// replaced from the response, and Vlans then refers to the response's list. On failure
        /// nothing changes.
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest.SendResult TryGet()
        {
            var request = new GetOnuIgmpVlanProvisioningRequest();
            request.Onu = Onu;
            
            var result = request.TrySend(olt);            
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
                this.ActionForUnmanaged = result.Response.ActionForUnmanaged;
                this.Vlans = result.Response.Vlans;                
            }
            return result;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request receives this object's Vlans list itself, not a copy. On success only Onu is
        /// taken from the response, and ActionForUnmanaged and Vlans keep the values that were
        /// sent.
        /// </summary>
        public SetOnuIgmpVlanProvisioningRequest.SendResult TrySet()
        {
            var request = new SetOnuIgmpVlanProvisioningRequest();
            request.Onu = Onu;
            request.ActionForUnmanaged = ActionForUnmanaged;
            request.Vlans = Vlans;

            
            var result = request.TrySend(olt);            
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;                          
            }
            return result;
        }

        #endregion

        public OnuIgmpVlanProvisioningUtil Clone()
        {
            // The clone shares the connection. Onu and Vlans are cloned, and the enum value is
            // copied.
            var result = new OnuIgmpVlanProvisioningUtil(this.olt);

            result.Onu = Onu.Clone();
            result.ActionForUnmanaged = ActionForUnmanaged;
            result.Vlans = Vlans.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// All three provisioning fields must match, with VLANs compared entry by entry. The
        /// connection is not compared.
        /// </summary>
        public bool Equals(OnuIgmpVlanProvisioningUtil other)
        {
            if ((object)other == null) return false;

            return this.Onu.Equals(other.Onu)
                     && this.ActionForUnmanaged.Equals(other.ActionForUnmanaged)
                     && this.Vlans.EntriesEqual(other.Vlans);
        }
        
        #region IMessagePart Members

        public override void Pack(System.IO.BinaryWriter writer)     
        {
            Onu.Pack(writer);
            // The action is written as a single byte, and Unpack reads it back with a byte-to-enum
            // cast.
            writer.Write((byte)ActionForUnmanaged);
            // One byte of count, then each VLAN entry's own packed form.
            writer.Write(VlansCount);
            for(int i = 0; i < Vlans.Count; ++i)
            {
                Vlans[i].Pack(writer);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader) 
        {
            try { Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
            
            // The cast from byte to enum accepts any byte value, and the setter then raises a
            // change event if the value differs.
            try { ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ActionForUnmanaged"); }

            // This local hides the VlansCount property and holds the count read from the wire.
            byte VlansCount = 0;
            try { VlansCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("VlansCount"); }                       
            try
            {
                Vlans.Clear();
                // Reads entries until the list reaches the wire count. A count of 2 reads two
                // entries, and 0 leaves the list cleared.
                while (Vlans.Count < VlansCount)
                {
                    OnuOneIgmpVlan v = new OnuOneIgmpVlan();
                    v.Unpack(reader);
                    Vlans.Add(v);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Rewraps the error under "Vlans" and keeps the inner FailurePath, so the failing
                // nested field stays visible. Exceptions of other types leave this block without
                // being wrapped.
                throw new MessageUnpackException("Vlans", ex.FailurePath);
            }
        }
        #endregion
    }
}
