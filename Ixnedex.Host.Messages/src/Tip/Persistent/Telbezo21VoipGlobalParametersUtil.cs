/*
 * Holds a local copy of one ONU's VoIP global parameters, addressed by TargetOnu, and moves them
 * between that copy and the OLT through the get and set request messages. TryGet sends only
 * TargetOnu and, on success, copies each response field into the matching property. TrySet sends
 * every field and, on success, takes back only TargetOnu. Get and Set call the Try versions and
 * throw on error. Properties raise PropertyChanged only on a real change; reference-type
 * properties reject null, and the two byte lists must keep their 32-to-32 bounds. Pack and Unpack
 * use one fixed field order, so the two must change together.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Telbezo21VoipGlobalParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21VoipGlobalParametersUtil>
    {
        /// <summary>
        /// Shared by TryGet and TrySet. It is null after the parameterless constructor until
        /// ReInitializeOltConnection supplies one, and Clone hands the same connection to the copy.
        /// </summary>
        private OltCommunication olt;
        /// <summary>Utility wrapper around message. Provides properties for message get/set fields, and Get/Set methods that send(asynchronously or synchronously) get/set request with fields from property values.</summary>
        
        /// <summary>
        /// Initializes a new instance 
        /// </summary>
        /// <param name="olt">Connection to OLT used to send Get and Set commands</param>
        public Telbezo21VoipGlobalParametersUtil(OltCommunication olt)
        {
            // The connection is stored before the fields are set up; nothing here checks it.
            ReInitializeOltConnection(olt);
            
            // Every reference field gets a non-null object, so Pack, Equals and Clone can
            // dereference them without null checks.
            this.targetOnu = new MacAddress();
            this.voiceIPMode = Telbezo21VoiceIPMode.StaticIP;
            this.iadIPAddr = new IpAddress();
            this.iadNetMask = new IpAddress();
            this.iadDefaultGW = new IpAddress();
            this.pppoeMode = TelbezoPppoeMode.Auto;
            // These bounds become the rule for the lists: the setters accept only a list with
            // exactly minimum 32 and maximum 32. Pack writes Count bytes for each list.
            this.pppoeUsername = new BoundedList<byte>(32, 32);
            this.pppoePassword = new BoundedList<byte>(32, 32);
            this.taggingMode = Telbezo21VoiceTaggingMode.Tag;
            this.voiceCvlan = 0; 
            this.voiceSvlan = 0; 
            this.voicePri = 0;
        }
        
        
        /// <summary>
        /// Initializes a new instance 
        /// </summary>
        public Telbezo21VoipGlobalParametersUtil()
            : this(null)
        {
        }

        
        /// <summary>
        /// The ONU address; it is the only value a get request sends.
        /// </summary>
        private MacAddress targetOnu;
        public MacAddress  TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Assigning the same value returns before the null check, so no event fires.
                if (value == targetOnu) return;
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        private Telbezo21VoiceIPMode voiceIPMode;
        public Telbezo21VoiceIPMode  VoiceIPMode
        {
            get { return voiceIPMode; }
            set
            {
                if (value == voiceIPMode) return;
                voiceIPMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceIPMode"));
            }
        }

        private IpAddress iadIPAddr;
        public IpAddress  IadIPAddr
        {
            get { return iadIPAddr; }
            set
            {
                if (value == iadIPAddr) return;
                if (value == null) throw new ArgumentNullException();
                iadIPAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadIPAddr"));
            }
        }

        private IpAddress iadNetMask;
        public IpAddress  IadNetMask
        {
            get { return iadNetMask; }
            set
            {
                if (value == iadNetMask) return;
                if (value == null) throw new ArgumentNullException();
                iadNetMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadNetMask"));
            }
        }

        private IpAddress iadDefaultGW;
        public IpAddress  IadDefaultGW
        {
            get { return iadDefaultGW; }
            set
            {
                if (value == iadDefaultGW) return;
                if (value == null) throw new ArgumentNullException();
                iadDefaultGW = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadDefaultGW"));
            }
        }

        private TelbezoPppoeMode pppoeMode;
        public TelbezoPppoeMode  PppoeMode
        {
            get { return pppoeMode; }
            set
            {
                if (value == pppoeMode) return;
                pppoeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeMode"));
            }
        }

        private BoundedList<byte> pppoeUsername;
        public BoundedList<byte>  PppoeUsername
        {
            get { return pppoeUsername; }
            set
            {
                if (value == pppoeUsername) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement must carry identical bounds. For example, a list built with bounds
                // (0, 32) is rejected even if it holds 32 bytes.
                if (value.MinimumEntries != pppoeUsername.MinimumEntries || value.MaximumEntries != pppoeUsername.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                pppoeUsername = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeUsername"));
            }
        }

        private BoundedList<byte> pppoePassword;
        public BoundedList<byte>  PppoePassword
        {
            get { return pppoePassword; }
            set
            {
                if (value == pppoePassword) return;
                if (value == null) throw new ArgumentNullException();
                // Same bounds rule as the username list.
                if (value.MinimumEntries != pppoePassword.MinimumEntries || value.MaximumEntries != pppoePassword.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                pppoePassword = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePassword"));
            }
        }

        private Telbezo21VoiceTaggingMode taggingMode;
        public Telbezo21VoiceTaggingMode  TaggingMode
        {
            get { return taggingMode; }
            set
            {
                if (value == taggingMode) return;
                taggingMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaggingMode"));
            }
        }

        private UInt16 voiceCvlan;
        public UInt16  VoiceCvlan
        {
            get { return voiceCvlan; }
            set
            {
                if (value == voiceCvlan) return;
                voiceCvlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceCvlan"));
            }
        }

        private UInt16 voiceSvlan;
        public UInt16  VoiceSvlan
        {
            get { return voiceSvlan; }
            set
            {
                if (value == voiceSvlan) return;
                voiceSvlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceSvlan"));
            }
        }

        private byte voicePri;
        public byte VoicePri
        {
            get { return voicePri; }
            set
            {
                if (value == voicePri) return;
                voicePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoicePri"));
            }
        }

        

        /// <summary>Changes which OltConnection is used to send get and set messages.</summary>
        /// <param name="olt">Connection to OLT used to send Get and Set commands</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            
            // No validation is done, so null is accepted; the next send then uses whatever is
            // stored.
            this.olt = olt;
        }

        
        
        /// <summary>Sends Get request using connection provided at construction with TargetOnu property.</summary>
        /// <exception cref="InvalidOperationException">Thrown on failure to send request, send request timeout, and some Telnet exceptions.  Use TryGet to avoid this.</exception>
        /// <exception cref="ResponseException">Thrown when OLT responds with an error.</exception>
        public void Get()
        {
            // Throws only after the send completes. A successful TryGet has already copied the
            // response into the properties.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>Sends Get request using connection provided at construction with TargetOnu property.</summary>
        /// <returns>Result object</returns>
        public GetTelbezo21VoipGlobalParametersRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21VoipGlobalParametersRequest();
            // Only TargetOnu goes into the get request; every other field comes back in the
            // response.
            request.TargetOnu = targetOnu;
            
            
            // Uses the stored connection, which may be null if none was supplied.
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                
                // Each assignment goes through its setter, so one PropertyChanged event fires per
                // field that changed. The response's objects are assigned, not cloned, so this
                // instance and the result share them. If a response list does not have 32-to-32
                // bounds, the setter throws after the earlier fields have already been copied.
                this.TargetOnu = result.Response.TargetOnu;
                this.VoiceIPMode = result.Response.VoiceIPMode;
                this.IadIPAddr = result.Response.IadIPAddr;
                this.IadNetMask = result.Response.IadNetMask;
                this.IadDefaultGW = result.Response.IadDefaultGW;
                this.PppoeMode = result.Response.PppoeMode;
                this.PppoeUsername = result.Response.PppoeUsername;
                this.PppoePassword = result.Response.PppoePassword;
                this.TaggingMode = result.Response.TaggingMode;
                this.VoiceCvlan = result.Response.VoiceCvlan;
                this.VoiceSvlan = result.Response.VoiceSvlan;
                this.VoicePri = result.Response.VoicePri;
            }

            return result;
        }

        

        /// <summary>Sends Set request using connection provided at construction with values of properties from this Telbezo21VoipGlobalParametersUtil.</summary>
        /// <exception cref="InvalidOperationException">Thrown on failure to send request, send request timeout, and some Telnet exceptions.  Use TrySet to avoid this.</exception>
        /// <exception cref="ResponseException">Thrown when OLT responds with an error.</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>Sends Set request using connection provided at construction with values of properties from this Telbezo21VoipGlobalParametersUtil.</summary>
        /// <returns>Result object</returns>
        public SetTelbezo21VoipGlobalParametersRequest.SendResult TrySet()
        {
            // The request receives this instance's objects directly, not clones.
            var request = new SetTelbezo21VoipGlobalParametersRequest();
            request.TargetOnu = this.targetOnu;
            request.VoiceIPMode = this.voiceIPMode;
            request.IadIPAddr = this.iadIPAddr;
            request.IadNetMask = this.iadNetMask;
            request.IadDefaultGW = this.iadDefaultGW;
            request.PppoeMode = this.pppoeMode;
            request.PppoeUsername = this.pppoeUsername;
            request.PppoePassword = this.pppoePassword;
            request.TaggingMode = this.taggingMode;
            request.VoiceCvlan = this.voiceCvlan;
            request.VoiceSvlan = this.voiceSvlan;
            request.VoicePri = this.voicePri;
            
            // A failed send leaves all properties as they were.
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only TargetOnu is refreshed from the reply; the other fields keep the values
                // that were sent.
                this.TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }

        /// <summary>Create a new instance with the same property values.</summary>
        /// <returns>Copy of current instance</returns>
        public Telbezo21VoipGlobalParametersUtil Clone()
        {
            // The copy shares the connection but gets its own instances of the default fields,
            // which are then replaced below.
            var retVal = new Telbezo21VoipGlobalParametersUtil(olt);
            
            // Reference fields are cloned so the copy shares no mutable objects with this one. The
            // list clones must keep their 32-to-32 bounds, or the setters throw.
            retVal.TargetOnu = this.targetOnu.Clone();
            retVal.VoiceIPMode = this.voiceIPMode;
            retVal.IadIPAddr = this.iadIPAddr.Clone();
            retVal.IadNetMask = this.iadNetMask.Clone();
            retVal.IadDefaultGW = this.iadDefaultGW.Clone();
            retVal.PppoeMode = this.pppoeMode;
            retVal.PppoeUsername = this.pppoeUsername.Clone();
            retVal.PppoePassword = this.pppoePassword.Clone();
            retVal.TaggingMode = this.taggingMode;
            retVal.VoiceCvlan = this.voiceCvlan;
            retVal.VoiceSvlan = this.voiceSvlan;
            retVal.VoicePri = this.voicePri;

            return retVal;
        }
        
        object ICloneable.Clone() { return Clone(); }
        
        #region IEquatable Members
        /// <summary>
        /// The two byte lists are compared by their entries with EntriesEqual; all other fields use
        /// Equals. The connection is not compared.
        /// </summary>
        public bool Equals(Telbezo21VoipGlobalParametersUtil other)
        {
            if (other == null) return false;
            return 
                this.TargetOnu.Equals(other.TargetOnu) &&
                this.VoiceIPMode.Equals(other.VoiceIPMode) &&
                this.IadIPAddr.Equals(other.IadIPAddr) &&
                this.IadNetMask.Equals(other.IadNetMask) &&
                this.IadDefaultGW.Equals(other.IadDefaultGW) &&
                this.PppoeMode.Equals(other.PppoeMode) &&
                this.PppoeUsername.EntriesEqual(other.PppoeUsername) &&
                this.PppoePassword.EntriesEqual(other.PppoePassword) &&
                this.TaggingMode.Equals(other.TaggingMode) &&
                this.VoiceCvlan.Equals(other.VoiceCvlan) &&
                this.VoiceSvlan.Equals(other.VoiceSvlan) &&
                this.VoicePri.Equals(other.VoicePri);
        }
        #endregion
        
        #region PackableNotifyBase Members

        
        /// <summary>
        /// The field order here is the wire layout, and Unpack reads it back in the same order.
        /// Enums take one byte each and VLANs two bytes each, little-endian as BinaryWriter writes
        /// them. Each list writes its Count bytes with no length prefix. With both lists at 32
        /// entries, everything after the address fields takes 3 + 32 + 32 + 2 + 2 + 1 = 72 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.targetOnu.Pack(writer);
            writer.Write((byte)this.voiceIPMode);
            this.iadIPAddr.Pack(writer);
            this.iadNetMask.Pack(writer);
            this.iadDefaultGW.Pack(writer);
            writer.Write((byte)this.pppoeMode);
            // No count is written, so the reader must already know each list's length.
            for (int i = 0; i < this.pppoeUsername.Count; i++)
            {
                writer.Write(this.pppoeUsername[i]);
            }
            for (int i = 0; i < this.pppoePassword.Count; i++)
            {
                writer.Write(this.pppoePassword[i]);
            }
            writer.Write((byte)this.taggingMode);
            writer.Write(this.voiceCvlan);
            writer.Write(this.voiceSvlan);
            writer.Write(this.voicePri);
        }

        /// <summary>
        /// Reads in exactly the order Pack writes. Each failure is rethrown as a
        /// MessageUnpackException that names the field; fields read before the failure stay
        /// updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The address objects are filled in place rather than replaced, so no PropertyChanged
            // event fires for them. The enum and number fields below are set through their
            // properties and can raise events.
            try { this.TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            // The byte is cast straight to the enum, with no check of its value.
            try { this.VoiceIPMode = (Telbezo21VoiceIPMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("VoiceIPMode"); }
            try { this.IadIPAddr.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("IadIPAddr"); }
            try { this.IadNetMask.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("IadNetMask"); }
            try { this.IadDefaultGW.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("IadDefaultGW"); }
            try { this.PppoeMode = (TelbezoPppoeMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PppoeMode"); }
            // The number of bytes read comes from the list's current Count, so the stream must
            // hold exactly that many bytes. Elements are written in place, so no change event
            // fires.
            for (int i = 0; i < this.pppoeUsername.Count; i++)
            {
                try { this.pppoeUsername[i] = reader.ReadByte(); }
                catch (Exception) { throw new MessageUnpackException("PppoeUsername"); }
            }
            for (int i = 0; i < this.pppoePassword.Count; i++)
            {
                try { this.pppoePassword[i] = reader.ReadByte(); }
                catch (Exception) { throw new MessageUnpackException("PppoePassword"); }
            }
            try { this.TaggingMode = (Telbezo21VoiceTaggingMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("TaggingMode"); }
            try { this.VoiceCvlan = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("VoiceCvlan"); }
            try { this.VoiceSvlan = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("VoiceSvlan"); }
            // The last field in the layout; nothing is read after the priority byte.
            try { this.VoicePri = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("VoicePri"); }
        
            
        }

        #endregion
    }
}
