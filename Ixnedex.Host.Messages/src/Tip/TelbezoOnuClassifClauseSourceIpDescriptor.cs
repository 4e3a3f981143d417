/*
 * Describes the TelbezoOnuClassifClauseSourceIp structure to the message framework. The descriptor
 * registers the structure's name, display text and category, and GetFields returns one field
 * descriptor per property. Each of those reads and writes its property through the structure's own
 * setters, so the setters' checks and change events still apply.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for the TelbezoOnuClassifClauseSourceIp 
    /// structure
	/// </summary>
	internal class TelbezoOnuClassifClauseSourceIpDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSourceIp>
    {
        /// <summary>
        /// Constructor that initializes the basic fields of the 
        /// structure descriptor.
        /// </summary>
		public TelbezoOnuClassifClauseSourceIpDescriptor()
            : base("TelbezoOnuClassifClauseSourceIp", "Telbezo ONU Classif Clause Source Ip", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns a list of descriptors describing the contents of the structure
        /// </summary>
        /// <returns>the full list of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the order Pack writes them: two reserved bytes, then the
            // four-byte address, then the one-byte operator.
            return new IFieldDescriptor[] {
                new TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor(), 
                new TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor(), 
                new TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor(), 
            };
        }
    }
	#region Descriptor Components
	
    /// <summary>
    /// Descriptor for the TelbezoOnuClassifClauseSourceIp.Reserved property
    /// </summary>
    internal class TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        public override FieldOptions Options { get { return FieldOptions.ArraySizesSame; } }
        public override IListFieldInfo GetListInfo()
        {
            // A minimum and maximum of 2 match the BoundedList(2, 2) that the structure builds in
            // its constructor. The Reserved setter throws ArgumentException for a list whose
            // bounds differ, so any list set through this descriptor must keep this size.
            return new ListFieldInfo<byte>(2, 2, null, null);
        }
        
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseSourceIp parent)
        {
            return parent.Reserved;
        }
        /// <summary>
        /// Assigning the list that is already held returns without a change event, and null throws
        /// ArgumentNullException.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, BoundedList<byte> value)
        {
            parent.Reserved = value;
        }
    }
	
    /// <summary>
    /// Descriptor for the TelbezoOnuClassifClauseSourceIp.Val property
    /// </summary>
    internal class TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor : FieldDescriptor<IpAddress, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        public override IpAddress GetValue(TelbezoOnuClassifClauseSourceIp parent)
        {
            return parent.Val;
        }
        /// <summary>
        /// Goes through the Val setter, which throws ArgumentNullException on null and raises
        /// PropertyChanged("Val") only when the new value differs from the current one by ==.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, IpAddress value)
        {
            parent.Val = value;
        }
    }
	
	#endregion
}
