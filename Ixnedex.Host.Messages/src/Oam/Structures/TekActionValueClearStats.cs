/*
 * Represents the ClearStats leaf action, which carries no fields beyond those of
 * TekActionValueBase. Packing writes only the base part and the specific length is zero, while
 * unpacking saves any bytes left in the reader as unparsed bytes. The constructor sets the Leaf
 * classifier and the override refuses any other value; the descriptor lists no fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Tek Action Value - Clear Stats
    /// </summary>
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    public class TekActionValueClearStats: TekActionValueBase, IEquatable<TekActionValueClearStats>
    {
        
        /// <summary>
        /// Construct a TekActionValueClearStats
        /// </summary>
        public TekActionValueClearStats()
        {
            // Uses base.Leaf because the Leaf override below discards whatever is assigned to it.
            base.Leaf = TekLeafAction.ClearStats;
        }
        
        /// <summary>
        /// Perform the IEquatable.Equals(value) operation.
        /// </summary>
        public bool Equals(TekActionValueClearStats other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Perform the IEquatable&lt;TekActionValueBase&gt;.Equals(value) operation.
        /// </summary>
        public override bool Equals(TekActionValueBase other)
        {
            // Subclasses pass the type test too; other action values return false before the cast
            // is reached.
            return other != null
                && typeof(TekActionValueClearStats).IsAssignableFrom(other.GetType())
                && this.Equals((TekActionValueClearStats)other);
        }
        
        public override TekLeafAction Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // ClearStats itself is accepted without storing anything; any other value throws,
                // so the classifier cannot change after construction.
                if (value != TekLeafAction.ClearStats)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearStats");
                }
            }
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Meant for internal use by the library. Clone as TekActionValueClearStats.
        /// </summary>
        public TekActionValueClearStats CloneSpecific()
        {
            // The type has no fields of its own to copy, so the clone is a freshly constructed
            // instance.
            TekActionValueClearStats c = new TekActionValueClearStats();
            return c;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Zero because nothing of this type's own is packed after the base part.
            return length;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Takes every byte between the current position and the stream's length. The long
            // difference is cast to int for ReadBytes, and an empty remainder yields an empty
            // collection.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        /// <summary>
        /// Create another TekActionValueClearStats with the same values as this one.
        /// </summary>
        [ContractVerification(false)]
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    [CLSCompliant(false)]
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Reliability", "CA1001", Justification="This is a string stream which will NEVER have a need to dispose.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This is a generated file, we don't want it to be maintained.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    internal class TekActionValueClearStatsDescriptor: StructureDescriptor<TekActionValueClearStats>
    {
        public TekActionValueClearStatsDescriptor()
        :
            base("TekActionValueClearStats",
                 "Tek Action Value Clear Stats",
                 "",
                 Categories.Misc,
                 null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array is empty because the action has no fields of its own.
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
