/*
 * Keeps a local copy of one ONU Ethernet port's status and refreshes it from the OLT on demand.
 * TryGet builds a GetTelbezoOnuEthPortStatusRequest for the current TargetPort, sends it through
 * the stored OltCommunication and, only on success, copies each response field into this object
 * through its property setters, so PropertyChanged fires for values that change. Get runs the same
 * exchange and then throws through ThrowErrorExceptions. Separately from any request, the class
 * packs, unpacks, clones and compares its own fields in a fixed order.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    // GetTelbezoOnuEthPortStatus Utility class
    /// <summary>
    /// Utility class simplifying persistent interaction with the OLT.
    /// </summary>
    public class GetTelbezoOnuEthPortStatusUtil :
        PackableNotifyBase,
        System.ICloneable,
        System.IEquatable<GetTelbezoOnuEthPortStatusUtil>
    {
        /// <summary>
        /// Null after the default constructor until ReInitializeOltConnection supplies a
        /// connection; TryGet passes it to the request as it stands.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabel targetPort;
        private bool linked = false;
        private bool flowControlEnabled = false;
        private bool phyEnabled = false;
        private bool autoNegoEnabled = false;
        /// <summary>
        /// Both lists are created in the constructor with the bounds -1 and 32, and the Abilities
        /// and Advertised setters reject any replacement list whose MinimumEntries or
        /// MaximumEntries differ from these.
        /// </summary>
        private BoundedList<TelbezoOnuAutoCaps> abilities;
        private BoundedList<TelbezoOnuAutoCaps> advertised;

        /// <summary>
        /// GetTelbezoOnuEthPortStatusUtil Constructor
        /// </summary>
        /// <param name="olt">OltCommunication used by this Util</param>
        public GetTelbezoOnuEthPortStatusUtil(OltCommunication olt)
        {
            // Setting the connection goes through ReInitializeOltConnection, so one method assigns
            // olt both here and when an application reopens its connection.
            ReInitializeOltConnection(olt);
            this.targetPort = new TelbezoOnuPortLabel();
            this.linked = false;
            this.flowControlEnabled = false;
            this.phyEnabled = false;
            this.autoNegoEnabled = false;
            // The -1 and 32 become the lists' MinimumEntries and MaximumEntries, which the setters
            // compare against every list later assigned.
            this.abilities = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
            this.advertised = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
        }

        /// <summary>
        /// Default GetTelbezoOnuEthPortStatusUtil Constructor
        /// </summary>
        public GetTelbezoOnuEthPortStatusUtil()
            : this(null)
        {
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // The early return comes before the null check, so assigning a value equal to the
                // current one raises no PropertyChanged.
                if (value == this.TargetPort)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.targetPort = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public bool Linked
        {
            get
            {
                return this.linked;
            }
            set
            {
                if (value == this.Linked)
                    return;
                this.linked = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public bool FlowControlEnabled
        {
            get
            {
                return this.flowControlEnabled;
            }
            set
            {
                if (value == this.FlowControlEnabled)
                    return;
                this.flowControlEnabled = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControlEnabled"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public bool PhyEnabled
        {
            get
            {
                return this.phyEnabled;
            }
            set
            {
                if (value == this.PhyEnabled)
                    return;
                this.phyEnabled = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("PhyEnabled"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public bool AutoNegoEnabled
        {
            get
            {
                return this.autoNegoEnabled;
            }
            set
            {
                if (value == this.AutoNegoEnabled)
                    return;
                this.autoNegoEnabled = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("AutoNegoEnabled"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public Byte AbilitiesCount
        {
            // Pack writes this byte as the length prefix of Abilities; with three entries it
            // writes 3, followed by three UInt16 values.
            get { return (Byte)this.Abilities.Count; }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public BoundedList<TelbezoOnuAutoCaps> Abilities
        {
            get
            {
                return this.abilities;
            }
            set
            {
                if (value == this.Abilities)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // A list built as new BoundedList<TelbezoOnuAutoCaps>(-1, 32) is accepted; one
                // with any other bounds throws ArgumentException and leaves the current list in
                // place.
                if (value.MinimumEntries != this.abilities.MinimumEntries
                    || value.MaximumEntries != this.abilities.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.abilities = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("Abilities"));
            }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public Byte AdvertisedCount
        {
            get { return (Byte)this.Advertised.Count; }
        }

        /// <summary>
        /// GetTelbezoOnuEthPortStatus field.
        /// </summary>
        public BoundedList<TelbezoOnuAutoCaps> Advertised
        {
            get
            {
                return this.advertised;
            }
            set
            {
                if (value == this.Advertised)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                if (value.MinimumEntries != this.advertised.MinimumEntries
                    || value.MaximumEntries != this.advertised.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.advertised = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("Advertised"));
            }
        }
#region Foreign Content

        /// <summary>
        /// Reinitialize the util's OltCommunication object
        /// This is meant to be used when an application closes and opens OltCommunication
        /// </summary>
        /// <param name="olt">OltCommunication object to use with this Util</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get GetTelbezoOnuEthPortStatus information from OltCommunication
        /// </summary>
        public void Get()
        {
            // TryGet has already copied the response when the send succeeded; on failure the
            // fields keep their old values and this call throws.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get GetTelbezoOnuEthPortStatus information from OltCommunication
        /// </summary>
        public GetTelbezoOnuEthPortStatusRequest.SendResult TryGet()
        {
            GetTelbezoOnuEthPortStatusRequest request = new GetTelbezoOnuEthPortStatusRequest();
            // The request receives this util's own TargetPort object, not a clone.
            request.TargetPort = this.TargetPort;
            GetTelbezoOnuEthPortStatusRequest.SendResult result = request.TrySend(this.olt);
            // Nothing is copied on failure, so the util keeps the state of the last successful
            // exchange.
            if (result.IsSuccess)
            {
                // Each assignment runs through a setter, so PropertyChanged fires only for fields
                // whose value changes.
                this.TargetPort = result.Response.TargetPort;
                this.Linked = result.Response.Linked;
                this.FlowControlEnabled = result.Response.FlowControlEnabled;
                this.PhyEnabled = result.Response.PhyEnabled;
                this.AutoNegoEnabled = result.Response.AutoNegoEnabled;
                // The util now holds the response's list objects themselves, not copies; if the
                // response's lists carry bounds other than -1 and 32, the setter throws
                // ArgumentException after the earlier fields have already been updated.
                this.Abilities = result.Response.Abilities;
                this.Advertised = result.Response.Advertised;
            }
            return result;
        }
#endregion
#region Util Helpers

        /// <summary>
        /// Deep clones this Util
        /// </summary>
        /// <returns>A deep clone of this Util</returns>
        public GetTelbezoOnuEthPortStatusUtil Clone()
        {
            // The clone shares this util's OltCommunication, while the port label and both lists
            // receive their own copies through Clone.
            GetTelbezoOnuEthPortStatusUtil clone = new GetTelbezoOnuEthPortStatusUtil(this.olt);
            clone.TargetPort = this.TargetPort.Clone();
            clone.Linked = this.Linked;
            clone.FlowControlEnabled = this.FlowControlEnabled;
            clone.PhyEnabled = this.PhyEnabled;
            clone.AutoNegoEnabled = this.AutoNegoEnabled;
            clone.Abilities = this.Abilities.Clone();
            clone.Advertised = this.Advertised.Clone();
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetTelbezoOnuEthPortStatusUtil other)
        {
            if (other == null)
                return false;
            // Fields are compared in order and the first mismatch returns false; the connection
            // plays no part in equality, and the lists are compared entry by entry through
            // EntriesEqual.
            if (!this.TargetPort.Equals(other.TargetPort)) return false;
            if (!this.Linked.Equals(other.Linked)) return false;
            if (!this.FlowControlEnabled.Equals(other.FlowControlEnabled)) return false;
            if (!this.PhyEnabled.Equals(other.PhyEnabled)) return false;
            if (!this.AutoNegoEnabled.Equals(other.AutoNegoEnabled)) return false;
            return (this.Abilities.EntriesEqual(other.Abilities)
                && this.Advertised.EntriesEqual(other.Advertised));
        }

        /// <summary>Packs this instance into a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write this value into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The layout is the port label, four booleans of one byte each, then a count byte and
            // a UInt16 per entry for Abilities, then the same for Advertised. With two abilities
            // and one advertised entry, 4 + 1 + 4 + 1 + 2 = 12 bytes follow the label.
            this.TargetPort.Pack(writer);
            writer.Write(this.Linked);
            writer.Write(this.FlowControlEnabled);
            writer.Write(this.PhyEnabled);
            writer.Write(this.AutoNegoEnabled);
            writer.Write(this.AbilitiesCount);
            for (int i = 0; i < Abilities.Count; i++)
            {
                // Each enum value is narrowed to UInt16, which BinaryWriter writes little-endian;
                // Unpack reverses this with ReadUInt16 and a cast back to TelbezoOnuAutoCaps.
                writer.Write((UInt16)this.Abilities[i]);
            }
            writer.Write(this.AdvertisedCount);
            for (int i = 0; i < Advertised.Count; i++)
            {
                writer.Write((UInt16)this.Advertised[i]);
            }
        }

        /// <summary>Unpacks a BinaryReader into this instance.</summary>
        /// <param name="reader">The BinaryReader to read a value from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fields are read in exactly the order Pack writes them. Each read is wrapped so that
            // a failure names the field; for TargetPort the inner FailurePath is kept.
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try
            {
                // Values go through the setters, so unpacking raises PropertyChanged, and a
                // failure further on leaves the fields before it already overwritten.
                this.Linked = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Linked");
            }
            try
            {
                this.FlowControlEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FlowControlEnabled");
            }
            try
            {
                this.PhyEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhyEnabled");
            }
            try
            {
                this.AutoNegoEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AutoNegoEnabled");
            }
            // The count byte is read before the list, and the loop below reads exactly that many
            // UInt16 entries; a count of 0 leaves the list empty.
            Byte abilitiesCount = 0;
            try
            {
                abilitiesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AbilitiesCount");
            }
            try
            {
                // Clearing first drops entries from an earlier state. If the stream ends partway,
                // the list keeps only the entries read so far, and any exception, end of stream
                // included, becomes a MessageUnpackException naming Abilities without an inner
                // path.
                this.Abilities.Clear();
                while (this.Abilities.Count < abilitiesCount)
                {
                    TelbezoOnuAutoCaps item = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                    this.Abilities.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Abilities");
            }
            Byte advertisedCount = 0;
            try
            {
                advertisedCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AdvertisedCount");
            }
            try
            {
                // As with Abilities, the list is cleared and refilled to the count just read, and
                // a failure partway leaves it partly filled.
                this.Advertised.Clear();
                while (this.Advertised.Count < advertisedCount)
                {
                    TelbezoOnuAutoCaps item = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                    this.Advertised.Add(item);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Advertised");
            }
        }
#endregion
    }
}
