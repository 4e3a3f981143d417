using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// OLT rule action for 'SetDiscardFlag'
    /// </summary>
    public class OltRuleActionSetDiscardFlag : OltRuleAction, IEquatable<OltRuleActionSetDiscardFlag>
    {
        /// <summary>
        /// The action code is fixed at construction; the overridden Action setter then refuses any
        /// other value.
        /// </summary>
        public OltRuleActionSetDiscardFlag()
        {
            portBitmap = 0;

            // Assigns through base.Action to bypass this class's guarding override, which would
            // only validate and never store.
            base.Action = OltRuleCmd.SetDiscardFlag;
        }

        public OltRuleActionSetDiscardFlag(ushort portBitmap)
        : this()
        {
            PortBitmap = portBitmap;
        }

        #region Properties

        /// <summary>
        /// Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)
        /// </summary>
        public ushort PortBitmap
        {
            get { return portBitmap; }
            set
            {
                if (value == PortBitmap) return;
                portBitmap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortBitmap"));
            }
        }
        private ushort portBitmap;
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Setting the same value is accepted and ignored; any other command throws, so an
                // instance can never change its action type.
                if (OltRuleCmd.SetDiscardFlag != value) throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetDiscardFlag");
            }
        }
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OltRuleActionSetDiscardFlag other)
        {
            if (other == null)
                return false;
            if (base.Equals(other))
                return (PortBitmap.Equals(other.PortBitmap));
            return false;
        }
        #endregion

        #region OltRuleAction Overrides

        /// <summary>
        /// Matches only this type or subclasses of it, so a different action with the same base
        /// fields compares unequal.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            if (null == other) return false;

            if (typeof(OltRuleActionSetDiscardFlag).IsAssignableFrom(other.GetType()))
                return Equals((OltRuleActionSetDiscardFlag)other);
            return false;
        }
        #endregion

        #region OltRuleAction Packing (OltRuleAction is partially packed)

        // Repacks base class portions through the base class since they are partially packed. 
        // Overrides the rest.

        /// <summary>
        /// Packs this class instance into the given packet
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Base fields are written first and PortBitmap after them; UnpackClassifiedFields
            // reads PortBitmap in that same trailing position.
            base.Pack(writer);
            // Written as 2 bytes in BinaryWriter's little-endian order.
            writer.Write(PortBitmap);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OltRuleActionSetDiscardFlag CloneSpecific()
        {
            // Copies only PortBitmap; the action is restored by the constructor, and base-class
            // state beyond that is not copied here.
            OltRuleActionSetDiscardFlag copy = new OltRuleActionSetDiscardFlag();

            copy.PortBitmap = PortBitmap;
            return copy;
        }
        /// <summary>
        /// Returns the packed byte length of the classified portion of this object
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // Counts only the 2-byte PortBitmap; the base class adds its own part of the length.
            int packedLength = 0;
            packedLength += 2;
            return packedLength;
        }
        /// <summary>
        /// Unpacks all fields but unparsed ones specific to this class from the provided packet
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { PortBitmap = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("PortBitmap"); }
            // Everything after PortBitmap up to the end of the stream is kept as unparsed bytes,
            // so the reader must be bounded to this action's data or it will absorb what follows.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }

    internal class OltRuleActionSetDiscardFlagDescriptor : StructureDescriptor<OltRuleActionSetDiscardFlag>
    {
        #region Constructors

        public OltRuleActionSetDiscardFlagDescriptor()
            : base("OltRuleActionSetDiscardFlag", "OLT Rule Action Set Discard Flag", "OLT rule action for 'SetDiscardFlag'", Categories.Classification, null)
        {
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new OltRuleActionSetDiscardFlag_PortBitmapFieldDescriptor()
			};
        }
    }

    internal class OltRuleActionSetDiscardFlag_PortBitmapFieldDescriptor : FieldDescriptor<ushort, OltRuleActionSetDiscardFlag>
    {
        #region Constructors

        public OltRuleActionSetDiscardFlag_PortBitmapFieldDescriptor()
            : base(
                "PortBitmap",
                "Port Bitmap",
                "Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)")
        {
        }
        /// <summary>
        /// Shown in hex because the value is a per-port bitmap.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
        #endregion

        #region Accessors

        public override ushort GetValue(OltRuleActionSetDiscardFlag parent)
        {
            return parent.PortBitmap;
        }

        public override void SetValue(OltRuleActionSetDiscardFlag parent, ushort value)
        {
            parent.PortBitmap = value;
        }
        #endregion
    }
}
