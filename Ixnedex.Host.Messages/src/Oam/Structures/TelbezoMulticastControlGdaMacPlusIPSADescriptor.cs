/*
 * Describes TelbezoMulticastControlGdaMacPlusIPSA to descriptor-driven code: one structure
 * descriptor plus one field descriptor each for the entry count and the entry list. Each field
 * descriptor reads and writes its value through the matching property of the parent object, so any
 * checks or notifications in those properties still apply. The Entries descriptor also reports the
 * element type, TelbezoMulticastControlEntryGdaMacPlusIPSA, so new list elements can be made.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Gives the structure an internal name, a display name, an empty description and
    /// Categories.Misc.
    /// </summary>
    internal class TelbezoMulticastControlGdaMacPlusIPSADescriptor : StructureDescriptor<TelbezoMulticastControlGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlGdaMacPlusIPSADescriptor() : base(
            "TelbezoMulticastControlGdaMacPlusIPSA",   // Name 
            "TELBEZO Multicast Control GDA MAC + IP SA",   // Display Name 
            "",   // Description 
            Categories.Misc)// Category 
        {
        }

        /// <summary>
        /// Returns a new array on each call, with the count descriptor listed ahead of the list
        /// descriptor.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new TelbezoMulticastControlGdaMacPlusIPSA_EntriesCountFieldDescriptor(),
				new TelbezoMulticastControlGdaMacPlusIPSA_EntriesFieldDescriptor()
				};
        }

    }

    /// <summary>
    /// Exposes EntriesCount as a byte, so any value it gets or sets lies in the range 0 to 255.
    /// </summary>
    internal class TelbezoMulticastControlGdaMacPlusIPSA_EntriesCountFieldDescriptor : FieldDescriptor<byte, TelbezoMulticastControlGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlGdaMacPlusIPSA_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of remaining list elements in all remaining variable containers")
        { }

        public override byte GetValue(TelbezoMulticastControlGdaMacPlusIPSA parent)
        {
            return parent.EntriesCount;
        }

        public override void SetValue(TelbezoMulticastControlGdaMacPlusIPSA parent, byte value)
        {
            parent.EntriesCount = value;
        }
    }

    /// <summary>
    /// Gets and sets the whole BoundedList through the Entries property; SetValue replaces the list
    /// object itself rather than changing its items.
    /// </summary>
    internal class TelbezoMulticastControlGdaMacPlusIPSA_EntriesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastControlEntryGdaMacPlusIPSA>, TelbezoMulticastControlGdaMacPlusIPSA>
    {
        public TelbezoMulticastControlGdaMacPlusIPSA_EntriesFieldDescriptor()
            : base("Entries", "Entries", "")
        { }

        /// <summary>
        /// Tells the editor that Entries holds TelbezoMulticastControlEntryGdaMacPlusIPSA items, so it
        /// can create and describe new list elements.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // Builds a new ListFieldInfo on each call, typed to the entry class.
            return new ListFieldInfo<TelbezoMulticastControlEntryGdaMacPlusIPSA>();
        }

        public override BoundedList<TelbezoMulticastControlEntryGdaMacPlusIPSA> GetValue(TelbezoMulticastControlGdaMacPlusIPSA parent)
        {
            return parent.Entries;
        }

        public override void SetValue(TelbezoMulticastControlGdaMacPlusIPSA parent, BoundedList<TelbezoMulticastControlEntryGdaMacPlusIPSA> value)
        {
            parent.Entries = value;
        }
    }
}
