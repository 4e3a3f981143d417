using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// The GetTelbezoOnuClassificationResponse specialization for
    /// DeleteTelbezoOnuClassificationRequest. This object is not meant to be used directly
    /// except occasionally to assist with deserialization.
    /// </summary>
    public class GetTelbezoOnuClassificationResponseBase :
        PackableNotifyBase, System.IEquatable<GetTelbezoOnuClassificationResponseBase>
    {
        private TelbezoOnuPortLabel targetPort;
        #region BoundedList Collection Fields
        /// <summary>
        /// Made with the default bounds, and the Rules setter later insists that any replacement
        /// list match them.
        /// </summary>
        private BoundedList<TelbezoOnuClassifRule> rules;
        #endregion
        /// <summary>
        /// Default GetTelbezoOnuClassificationResponseBase constructor
        /// </summary>
        public GetTelbezoOnuClassificationResponseBase()
        {
            this.targetPort = new TelbezoOnuPortLabel();
            #region BoundedList Collection Fields Initialization
            this.rules = new BoundedList<TelbezoOnuClassifRule>();
            #endregion
        }

        /// <summary>
        /// Use-all parameter constructor
        /// </summary>
        public GetTelbezoOnuClassificationResponseBase(TelbezoOnuPortLabel targetPort,
            IEnumerable<TelbezoOnuClassifRule> rules) : this()
        {
            this.TargetPort = targetPort;
            // Adds to the list made by this() instead of replacing it, so the list bounds stay the
            // same; a null rules argument is not guarded here.
            this.Rules.AddRange(rules);
        }

        /// <summary>
        /// Use-all parameter constructor
        /// </summary>
        public GetTelbezoOnuClassificationResponseBase(TelbezoOnuPortLabel targetPort,
            params TelbezoOnuClassifRule[] rules)
            : this()
        {
            this.TargetPort = targetPort;
            this.Rules.AddRange(rules);
        }

        #region Field Accessors
        /// <summary>
        /// GetTelbezoOnuClassification response base field
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.targetPort = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #region BoundedList Collection Accessors
        /// <summary>
        /// RuleCount from the internal list Rules
        /// </summary>
        public Byte RulesCount
        {
            get
            {
                // Narrowed to a byte to match the count's width on the wire.
                return (Byte)this.Rules.Count;
            }
        }

        /// <summary>
        /// GetTelbezoOnuClassification response base field
        /// </summary>
        public BoundedList<TelbezoOnuClassifRule> Rules
        {
            get
            {
                return this.rules;
            }
            set
            {
                if (value == this.Rules)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                if (value.MinimumEntries != this.rules.MinimumEntries
                        || value.MaximumEntries != this.rules.MaximumEntries)
                    throw new System.ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                this.rules = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }
        #endregion
        #endregion

        #region IEquatable<GetTelbezoOnuClassificationResponseBase> Members
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetTelbezoOnuClassificationResponseBase other)
        {
            if (other == null)
                return false;
            return (this.TargetPort.Equals(other.TargetPort)
                    && this.Rules.EntriesEqual(other.Rules));
        }
        #endregion

        #region PackableBase Methods
        /// <summary>Packs this instance into a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write this value into.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            // Write count for Rules, then write the packed items
            writer.Write((Byte)this.Rules.Count);
            for (int i = 0; i < Rules.Count; i++)
            {
                this.Rules[i].Pack(writer);
            }
        }

        /// <summary>Unpacks a BinaryReader into this instance.</summary>
        /// <param name="reader">The BinaryReader to read a value from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            #region BoundedList Collection Unpacks
            Byte rulesCount = 0;
            try
            {
                rulesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RulesCount");
            }
            try
            {
                this.Rules.Clear();
                // The loop stops after reading exactly rulesCount rules; with a count of zero
                // nothing more is read after the count byte.
                while (this.Rules.Count < rulesCount)
                {
                    TelbezoOnuClassifRule item = new TelbezoOnuClassifRule();
                    item.Unpack(reader);
                    this.Rules.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Rules", ex.FailurePath);
            }
            #endregion
        }
        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// GetByteLength method
        /// </summary>
        /// <returns>The Length of the packed object</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The port label is counted as a fixed 8 bytes; this must stay in step with
            // TelbezoOnuPortLabel.Pack.
            length += 8; // TargetPort
            length += 1; // RulesCount is a byte
            // Rules can differ in size, so each one reports its own length; 8 + 1 + the rule sizes
            // gives the total, e.g. 9 bytes when there are no rules.
            for (int i = 0; i < this.Rules.Count; i++)
            {
                length += this.Rules[i].GetByteLength();
            } // Rules
            return length;
        }
        #endregion
    }
}
