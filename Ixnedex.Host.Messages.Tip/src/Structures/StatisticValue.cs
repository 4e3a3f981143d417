namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// A statistic ID and its value
    /// </summary>
    /// <remarks>
    /// Statistics are composed of:
    /// A system ID (defined in DOT16EMS system ID range)
    /// A group ID (defined within the same range as the System ID)
    /// An Element ID (also defined in the same range as system ID)
    /// A Port ID
    /// A queue ID
    /// A grouop of variable fields (LLID, Address, etc) defined by the system.
    /// </remarks>
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "This isn't comparable")]
    public sealed class StatisticValue : PackableBase, ICustomType, System.ICloneable, IEquatable<StatisticValue>
    {
        /// <summary>
        /// The statistic Id
        /// </summary>
        private StatId id;

        /// <summary>
        /// The statistic value
        /// </summary>
        private ulong value;

        /// <summary>
        /// Default constructor
        /// </summary>
        public StatisticValue()
        {
            // Starting with a non-null Id means Pack, Unpack, GetByteLength and Equals can call
            // into Id without a null check.
            this.id = new StatId();
            this.value = 0;
        }

        /// <summary>
        /// Construct class with parameters
        /// </summary>
        /// <param name="id">The Statistic ID</param>
        /// <param name="value">The statistic value</param>
        public StatisticValue(StatId id, ulong value)
            : this()
        {
            // Assignment goes through the property, so a null id throws ArgumentNullException here
            // as well.
            this.Id = id;
            this.Value = value;
        }

        #region Properties
        /// <summary>
        /// The statistic ID
        /// </summary>
        /// <exception cref="System.ArgumentNullException">When being set to null</exception>
        public StatId Id
        {
            get
            {
                return this.id;
            }

            set
            {
                // A null Id is refused so that the members which use Id never meet null.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.id = value;
            }
        }

        /// <summary>
        /// The statistic value (only included in a get response)
        /// </summary>
        public ulong Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        #endregion

        /// <summary>
        /// Two values are equal only when both the Id and the counter match.
        /// </summary>
        public bool Equals(StatisticValue other)
        {
            if ((object)other == null)
            {
                return false;
            }

            if (this.Id.Equals(other.Id) == true)
            {
                return this.Value.Equals(other.Value);
            }

            return false;
        }

        /// <summary>
        /// The order is the Id first, then the 8-byte counter, and Unpack must read in the same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Id.Pack(writer);
            // The value is written as a ulong through BinaryWriter, which takes 8 bytes in
            // little-endian order.
            writer.Write((value));
        }

        #region ICustomType Members
        /// <summary>
        /// Create Cloned instance of this class
        /// </summary>
        /// <returns>The cloned object</returns>
        public StatisticValue Clone()
        {
            // The Id is cloned and not shared, so changing the copy's Id leaves the original
            // untouched.
            StatisticValue instance = new StatisticValue();

            instance.Id = this.Id.Clone();
            instance.Value = this.Value;

            return instance;
        }

        /// <summary>
        /// The length is the Id's own length plus 8 for the ulong counter. For example, a 12-byte
        /// Id gives 20.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += this.Id.GetByteLength();
            length += 8;

            return length;
        }

        /// <summary>
        /// The existing Id object is filled in place, so any outside holder of that Id sees the new
        /// contents.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Id.Unpack(reader);
            this.Value = reader.ReadUInt64();
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
