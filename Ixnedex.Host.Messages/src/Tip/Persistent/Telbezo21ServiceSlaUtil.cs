/*
 * Keeps one ONU's TELBEZO 2.1 service SLA settings in a single object and moves them to and from
 * the OLT over a stored connection. TryGet sends a get request keyed by TargetOnu and, on success,
 * overwrites this object's fields with the response. TrySet copies the fields into a set request
 * and, on success, takes back only TargetOnu. Get and Set run the same methods and then call
 * ThrowErrorExceptions on the result. A connection must be supplied through the constructor or
 * ReInitializeOltConnection before either call. Pack and Unpack give the object its own binary
 * form, with Services prefixed by a one-byte count.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Get or set Service SLA from TELBEZO 2.1 ONU
    /// </summary>
    public class Telbezo21ServiceSlaUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21ServiceSlaUtil>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">Communication object for conducting operations</param>
        public Telbezo21ServiceSlaUtil(OltCommunication olt)
        {
            // Stores the connection first. The parameterless constructor passes null, which leaves
            // olt unset until ReInitializeOltConnection is called.
            ReInitializeOltConnection(olt);
            _TargetOnu = new MacAddress();
            _OperServiceDba = 0;
            _Scheme = Telbezo21OnuDbaSchedulingScheme.SchedulingPriority;
            _Priority = 0;
            _CycleLength = 0;
            // Assigned to the field directly, bypassing the Services setter. This first list's
            // MinimumEntries and MaximumEntries become the bounds that every later assignment must
            // match.
            _Services = new BoundedList<Telbezo21OnuServiceSlaTable>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Telbezo21ServiceSlaUtil() : this(null) { }
        /// <summary>
        /// The connection used by TryGet and TrySet and handed on by Clone; it is replaced only
        /// through ReInitializeOltConnection.
        /// </summary>
        OltCommunication olt = null;

        /// <summary Examples="00:23:b3:00:11:22">Target ONU MAC address</summary>
        public MacAddress TargetOnu
        {
            get
            {
                return _TargetOnu;
            }
            set
            {
                // The equality check runs before the null check, and the field starts as a new
                // MacAddress, so assigning null throws ArgumentNullException instead of storing
                // it.
                if (value == TargetOnu)
                    return;
                if (null == value)
                    throw new ArgumentNullException();
                


                _TargetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        MacAddress _TargetOnu;

        /// <summary Examples="1">Operation of Service DBA</summary>
        public byte OperServiceDba
        {
            get
            {
                return _OperServiceDba;
            }
            set
            {
                if (value == OperServiceDba)
                    return;
                


                _OperServiceDba = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OperServiceDba"));
            }
        }
        byte _OperServiceDba;

        /// <summary Examples="SchedulingPriority">Best effort scheduling scheme</summary>
        public Telbezo21OnuDbaSchedulingScheme Scheme
        {
            get
            {
                return _Scheme;
            }
            set
            {
                if (value == Scheme)
                    return;
                


                _Scheme = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Scheme"));
            }
        }
        Telbezo21OnuDbaSchedulingScheme _Scheme;

        /// <summary Examples="0">High</summary>
        public byte Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                if (value == Priority)
                    return;
                


                _Priority = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Priority"));
            }
        }
        byte _Priority;

        /// <summary Examples="0">Cycle Length</summary>
        public uint CycleLength
        {
            get
            {
                return _CycleLength;
            }
            set
            {
                if (value == CycleLength)
                    return;
                


                _CycleLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CycleLength"));
            }
        }
        uint _CycleLength;

        /// <summary Examples="">Number of elements in Services</summary>
        public byte ServicesCount
        { 
            get 
            { 
                // Derived from Services.Count and narrowed to byte, because Pack stores the count
                // in one byte.
                return (byte)Services.Count; 
            } 
        }

        /// <summary Examples="">Telbezo Onu SLA Table</summary>
        public BoundedList<Telbezo21OnuServiceSlaTable> Services
        {
            get
            {
                return _Services;
            }
            set
            {
                // A replacement list must be non-null and have the same entry bounds as the
                // current one. Otherwise an exception is thrown and the old list stays in place.
                if (value == Services)
                    return;
                if (null == value)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != _Services.MinimumEntries
                    || value.MaximumEntries != _Services.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                _Services = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Services"));
            }
        }
        BoundedList<Telbezo21OnuServiceSlaTable> _Services;

        /// <summary>
        /// Allows this instance to open a new connection (i.e. if the previous connection failed and was closed)
        /// </summary>
        /// <param name="olt">New connection object</param>
        public void ReInitializeOltConnection( OltCommunication olt )
        {
            // Only swaps the reference. Later sends use the new connection, and no field of the
            // object is reset.
            this.olt = olt;
        }

        /// <summary>
        /// Uses GetTelbezo21ServiceSlaRequest
        /// </summary>
        /// <exception cref="CommunicationTimeout" />
        /// <exception cref="OperationNotSupported" />
        /// <exception cref="MessageFormatError" />
        /// <exception cref="NoSupport" />
        /// <exception cref="TrafficCorruption" />
        /// <exception cref="SessionError" />
        /// <exception cref="BadParameterValue" />
        /// <exception cref="NoResources" />
        /// <exception cref="UnknownOnu" />
        /// <exception cref="DuplicatePrimaryKey" />
        /// <exception cref="TooManyDbaProfiles" />
        /// <exception cref="TooManyDbaSLAs" />
        /// <exception cref="InvalidDbaSlaIndex" />
        /// <exception cref="InvalidDbaProfile" />
        /// <exception cref="DbaSlaMaxReached" />
        /// <exception cref="InvalidSlaTcont" />
        /// <exception cref="TcontMaxReached" />
        /// <exception cref="TooManyNeSlaInstances" />
        /// <exception cref="TooManyNeSlaInstances" />
        /// <exception cref="TooManyNeDbaProfiles" />
        /// <exception cref="TooManyNeDbaSlaEntries" />
        /// <exception cref="InvalidDbaTrafficsConfig" />
        /// <exception cref="InvalidStaticDbaEntryPtr" />
        /// <exception cref="PonTransceiverError" />
        /// <exception cref="OperationInconsistent" />
        public void Get()
        {
            ((SendRawMessageResponse)TryGet()).ThrowErrorExceptions();
        }

        /// <summary>
        /// Uses GetTelbezo21ServiceSlaRequest
        /// </summary>
        /// <exception cref="OperationNotSupported" />
        /// <exception cref="ResponseTimeout" />
        public GetTelbezo21ServiceSlaRequest.SendResult TryGet()
        {
            // Only TargetOnu goes into the get request; it selects which ONU's SLA is read.
            GetTelbezo21ServiceSlaRequest req = new GetTelbezo21ServiceSlaRequest();
            req.TargetOnu = this.TargetOnu;

            GetTelbezo21ServiceSlaRequest.SendResult result =
                req.TrySend(olt);

            // Fields change only on success, so a failed get leaves the object as it was. Services
            // is assigned last, through the bounds-checking setter, so a response list with
            // different bounds throws ArgumentException after the earlier fields have already been
            // updated.
            if (result.IsSuccess)
            {
                this.TargetOnu = result.Response.TargetOnu;
                this.OperServiceDba = result.Response.OperServiceDba;
                this.Scheme = result.Response.Scheme;
                this.Priority = result.Response.Priority;
                this.CycleLength = result.Response.CycleLength;
                this.Services = result.Response.Services;
            }

            // Returns the result whether or not it succeeded, so a caller can inspect a failure
            // without catching an exception. Get uses the same result and then throws.
            return result;
        }
        
        /// <summary>
        /// Uses SetTelbezo21ServiceSlaRequest
        /// </summary>
        /// <exception cref="CommunicationTimeout" />
        /// <exception cref="OperationNotSupported" />
        /// <exception cref="MessageFormatError" />
        /// <exception cref="NoSupport" />
        /// <exception cref="TrafficCorruption" />
        /// <exception cref="SessionError" />
        /// <exception cref="BadParameterValue" />
        /// <exception cref="NoResources" />
        /// <exception cref="UnknownOnu" />
        /// <exception cref="DuplicatePrimaryKey" />
        /// <exception cref="TooManyDbaProfiles" />
        /// <exception cref="TooManyDbaSLAs" />
        /// <exception cref="InvalidDbaSlaIndex" />
        /// <exception cref="InvalidDbaProfile" />
        /// <exception cref="DbaSlaMaxReached" />
        /// <exception cref="InvalidSlaTcont" />
        /// <exception cref="TcontMaxReached" />
        /// <exception cref="TooManyNeSlaInstances" />
        /// <exception cref="TooManyNeSlaInstances" />
        /// <exception cref="TooManyNeDbaProfiles" />
        /// <exception cref="TooManyNeDbaSlaEntries" />
        /// <exception cref="InvalidDbaTrafficsConfig" />
        /// <exception cref="InvalidStaticDbaEntryPtr" />
        /// <exception cref="PonTransceiverError" />
        /// <exception cref="OperationInconsistent" />
        public void Set()
        {
            ((SendRawMessageResponse)TrySet()).ThrowErrorExceptions();
        }

        /// <summary>
        /// Uses SetTelbezo21ServiceSlaRequest
        /// </summary>
        /// <exception cref="OperationNotSupported" />
        /// <exception cref="ResponseTimeout" />
        public SetTelbezo21ServiceSlaRequest.SendResult TrySet()
        {
            // Every field, including the Services list, is copied from this object's current
            // values into the set request.
            SetTelbezo21ServiceSlaRequest req = new SetTelbezo21ServiceSlaRequest();
            req.TargetOnu = this.TargetOnu;
            req.OperServiceDba = this.OperServiceDba;
            req.Scheme = this.Scheme;
            req.Priority = this.Priority;
            req.CycleLength = this.CycleLength;
            req.Services = this.Services;

            SetTelbezo21ServiceSlaRequest.SendResult result =
                req.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only TargetOnu is read back from a successful set response; the other fields
                // keep the values that were sent.
                this.TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }
        public Telbezo21ServiceSlaUtil Clone()
        {
            // The clone shares the connection but takes TargetOnu and Services from their Clone
            // methods rather than sharing those objects. The cloned list must still pass the
            // bounds check in the Services setter.
            Telbezo21ServiceSlaUtil clone = new Telbezo21ServiceSlaUtil(this.olt);
            clone.TargetOnu = this.TargetOnu.Clone();
            clone.OperServiceDba = this.OperServiceDba;
            clone.Scheme = this.Scheme;
            clone.Priority = this.Priority;
            clone.CycleLength = this.CycleLength;
            clone.Services = (BoundedList<Telbezo21OnuServiceSlaTable>)this.Services.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        public bool Equals(Telbezo21ServiceSlaUtil other)
        {
          if( null == other ) return false;
          if (!this.TargetOnu.Equals(other.TargetOnu)) return false;
          if (!this.OperServiceDba.Equals(other.OperServiceDba)) return false;
          if (!this.Scheme.Equals(other.Scheme)) return false;
          if (!this.Priority.Equals(other.Priority)) return false;
          if (!this.CycleLength.Equals(other.CycleLength)) return false;
          // Services are compared entry by entry with EntriesEqual rather than by reference. The
          // connection is not part of equality.
          if (!this.Services.EntriesEqual(other.Services)) return false;
          return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Layout: TargetOnu in its own packed form; OperServiceDba, Scheme and Priority as one
            // byte each; CycleLength as four little-endian bytes; one count byte; then each
            // service entry in list order.
            this.TargetOnu.Pack(writer);
            writer.Write(this.OperServiceDba);
            writer.Write((byte)this.Scheme);
            writer.Write(this.Priority);
            writer.Write(this.CycleLength);

            writer.Write(this.ServicesCount);
            for (int index = 0; index < this.Services.Count; index++)
                this.Services[index].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress object instead of assigning a new one, so no
            // TargetOnu change notification is raised here.
            try { this.TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            try { this.OperServiceDba = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("OperServiceDba"); }
            try { this.Scheme = (Telbezo21OnuDbaSchedulingScheme)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Scheme"); }
            try { this.Priority = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Priority"); }
            try { this.CycleLength = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("CycleLength"); }

            // This local shadows the ServicesCount property. It holds the count read from the
            // stream, not the list's current size.
            byte ServicesCount = 0;
            try { ServicesCount= reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ServicesCount"); }

            // Only a MessageUnpackException from an entry is rewrapped, under the name Services
            // and keeping the inner FailurePath; other exceptions propagate unchanged.
            try
            {
                // Clears the list first so no old entries remain. Entries are then read until the
                // list holds the stored count: a count byte of 3 reads three tables, and 0 leaves
                // the list empty.
                this.Services.Clear();
                while (this.Services.Count < ServicesCount)
                {
                    Telbezo21OnuServiceSlaTable newItem = new Telbezo21OnuServiceSlaTable();
                    newItem.Unpack(reader);
                    Services.Add(newItem);
                }
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Services", ex.FailurePath); }
        }
    }
}
