/*
 * Models the reply to the ethernet port status request: the port label it answers for, four link
 * and configuration flags, and two bounded lists of auto-negotiation capability codes. Pack writes
 * these fields in a fixed order, Unpack reads them back in that same order, and GetByteLength
 * counts the same bytes, so the three must be changed together. Every property setter raises
 * PropertyChanged only when the value actually differs, and the two list setters also require the
 * new list to keep the bounds set in the constructor. After a successful send,
 * GetTelbezoEthernetPortStatusRequest.SendResult compares this TargetPort with the requested one
 * and throws IDFieldMismatchException if they differ.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response carrying the status of an ethernet/GE port on an ONU.
    /// </summary>
    public class GetTelbezoEthernetPortStatusResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoEthernetPortStatusResponse>
    {
        #region Local Variables

        private TelbezoOnuPortLabelBase targetPort;
        private bool linked;
        private bool flowControlEnabled;
        private bool phyEnabled;
        private bool autoNegoEnabled;
        private BoundedList<TelbezoOnuAutoCaps> abilities;
        private BoundedList<TelbezoOnuAutoCaps> advertised;

        #endregion

        #region Initialization

        /// <summary>
        /// Creates a new message object
        /// </summary>
        public GetTelbezoEthernetPortStatusResponse()
            : base()
        {
            // Same default label type the request constructor uses; Unpack replaces it with
            // whatever TelbezoOnuPortLabelBase.StaticUnpack returns.
            this.targetPort = new TelbezoOnuPortLabel21();
            this.linked = false;
            this.flowControlEnabled = false;
            this.phyEnabled = false;
            this.autoNegoEnabled = false;
            // The bounds passed here stay fixed for the life of the object, because the Abilities
            // and Advertised setters reject any list whose MinimumEntries or MaximumEntries differ
            // from the current list's.
            this.abilities = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
            this.advertised = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
        }

        #endregion


        #region Properties

        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // A value equal to the current one by == returns early, so a no-op assignment
                // raises no PropertyChanged. Null gets past this check because the field is never
                // null, and it is then rejected.
                if (value == TargetPort)
                    return;


                if (value == null)
                    throw new ArgumentNullException();


                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));

            }
        }

        public bool Linked
        {
            get { return linked; }
            set
            {
                if (value == Linked)
                    return;


                linked = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Linked"));

            }
        }

        public bool FlowControlEnabled
        {
            get { return flowControlEnabled; }
            set
            {
                if (value == FlowControlEnabled)
                    return;


                flowControlEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FlowControlEnabled"));

            }
        }

        public bool PhyEnabled
        {
            get { return phyEnabled; }
            set
            {
                if (value == PhyEnabled)
                    return;


                phyEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhyEnabled"));

            }
        }

        public bool AutoNegoEnabled
        {
            get { return autoNegoEnabled; }
            set
            {
                if (value == AutoNegoEnabled)
                    return;


                autoNegoEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AutoNegoEnabled"));

            }
        }

        /// <summary>
        /// Derived from the list, not stored. Pack writes it as the one-byte prefix before the
        /// entries, and the byte cast keeps only the low eight bits of Count.
        /// </summary>
        public byte AbilitiesCount
        {
            get { return (byte)Abilities.Count; }
        }

        public BoundedList<TelbezoOnuAutoCaps> Abilities
        {
            get { return abilities; }
            set
            {
                if (value == Abilities)
                    return;


                if (value == null)
                    throw new ArgumentNullException();

                // A replacement must carry the same bounds as the current list. The reference is
                // stored as given, not copied.
                if (value.MinimumEntries != this.abilities.MinimumEntries ||
                    value.MaximumEntries != this.abilities.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");


                abilities = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Abilities"));
            }
        }

        public byte AdvertisedCount
        {
            get { return (byte)Advertised.Count; }
        }

        public BoundedList<TelbezoOnuAutoCaps> Advertised
        {
            get { return advertised; }
            set
            {
                if (value == Advertised)
                    return;


                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != this.advertised.MinimumEntries ||
                    value.MaximumEntries != this.advertised.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");


                advertised = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Advertised"));
            }
        }


        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Same ID, 0x131, that GetTelbezoEthernetPortStatusRequest returns, so the request and its
        /// reply share one message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x131; }
        }

        #endregion

        #region IPackable Members

        public bool Equals(GetTelbezoEthernetPortStatusResponse other)
        {
            if ((Object)other == null)
                return false;

            // A null other returns false before any field is read. Otherwise every wire field is
            // compared, and the two lists are compared with EntriesEqual.
            return (this.TargetPort.Equals(other.TargetPort) &&
                    this.Linked.Equals(other.Linked) &&
                    this.FlowControlEnabled.Equals(other.FlowControlEnabled) &&
                    this.PhyEnabled.Equals(other.PhyEnabled) &&
                    this.AutoNegoEnabled.Equals(other.AutoNegoEnabled) &&
                    this.Abilities.EntriesEqual(other.Abilities) &&
                    this.Advertised.EntriesEqual(other.Advertised));
        }



        /// <summary>
        /// Wire order: the port label; Linked, FlowControlEnabled, PhyEnabled and AutoNegoEnabled
        /// as one byte each; a count byte followed by two-byte Abilities entries; then the same
        /// pattern for Advertised.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {

            this.TargetPort.Pack(writer);

            writer.Write(this.Linked);

            writer.Write(this.FlowControlEnabled);

            writer.Write(this.PhyEnabled);

            writer.Write(this.AutoNegoEnabled);

            writer.Write(this.AbilitiesCount);

            for (int i = 0; i < this.Abilities.Count; i++)
                writer.Write((ushort)this.Abilities[i]);


            writer.Write(this.AdvertisedCount);

            for (int i = 0; i < this.Advertised.Count; i++)
                writer.Write((ushort)this.Advertised[i]);
        }

        /// <summary>
        /// Reads fields in exactly the order Pack writes them and assigns them through the
        /// properties, so each changed value raises PropertyChanged. Each step has its own try
        /// block, so a failure names the field where reading stopped.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rewraps the exception with this field's name and passes on the inner
                // FailurePath, so a failure inside the label reports where within TargetPort it
                // happened.
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }


            try
            {
                // ReadBoolean consumes one byte, and any nonzero byte reads as true. A stream that
                // ends early throws EndOfStreamException, which is reported here as Linked.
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

            byte newAbilitiesCount = 0;
            try
            {
                // The count is read into a local first, so a failure here is reported as
                // AbilitiesCount and the list is left untouched.
                newAbilitiesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AbilitiesCount");
            }
            try
            {
                // Clearing first makes the loop's Count test count only the entries from this
                // stream; otherwise old entries would count toward newAbilitiesCount. Example: a
                // count byte of 3 reads three ushorts (six bytes) and ends with Count at 3. Any
                // exception from reading or adding is reported as Abilities, and the list keeps
                // whatever entries were added before the failure.
                this.Abilities.Clear();
                while (this.Abilities.Count < newAbilitiesCount)
                {
                    TelbezoOnuAutoCaps newObj = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                    this.Abilities.Add(newObj);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Abilities");
            }

            byte newAdvertisedCount = 0;
            try
            {
                newAdvertisedCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AdvertisedCount");
            }
            try
            {
                this.Advertised.Clear();
                while (this.Advertised.Count < newAdvertisedCount)
                {
                    TelbezoOnuAutoCaps newObj = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                    this.Advertised.Add(newObj);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Advertised");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Mirrors Pack byte for byte. Example: with 3 abilities and 2 advertised entries, the
        /// length is the label's own length plus 4 flag bytes, 1 count byte, 6 ability bytes, 1
        /// count byte and 4 advertised bytes, which is the label length plus 16.
        /// </summary>
        public virtual int GetByteLength()
        {
            int totalLength = 0;

            totalLength += ((IHasByteLength)this.TargetPort).GetByteLength();

            // These five increments cover the four one-byte flags and the AbilitiesCount byte.
            totalLength++;

            totalLength++;

            totalLength++;

            totalLength++;

            totalLength++;

            totalLength += 2 * this.Abilities.Count;

            totalLength++;

            totalLength += 2 * this.Advertised.Count;

            return totalLength;
        }

        #endregion

        #region ICloneable

        public GetTelbezoEthernetPortStatusResponse Clone()
        {
            GetTelbezoEthernetPortStatusResponse newObj = new GetTelbezoEthernetPortStatusResponse();

            // The label is cloned so the copy does not share a port object with this instance; the
            // flags are plain values.
            newObj.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();

            newObj.Linked = this.Linked;

            newObj.FlowControlEnabled = this.FlowControlEnabled;

            newObj.PhyEnabled = this.PhyEnabled;

            newObj.AutoNegoEnabled = this.AutoNegoEnabled;

            // This goes through the Abilities setter, so the cloned list must report the same
            // MinimumEntries and MaximumEntries as the new object's default list.
            newObj.Abilities = this.Abilities.Clone();

            newObj.Advertised = this.Advertised.Clone();

            return newObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }
}
