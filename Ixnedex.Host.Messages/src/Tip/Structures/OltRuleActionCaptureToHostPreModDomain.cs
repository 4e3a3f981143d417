using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// OLT rule action for 'CaptureToHostPreModDomain'
    /// </summary>
    public class OltRuleActionCaptureToHostPreModDomain : OltRuleAction, IEquatable<OltRuleActionCaptureToHostPreModDomain>
    {
        /// <summary>
        /// This action carries no fields of its own, so the command code is its only content.
        /// </summary>
        public OltRuleActionCaptureToHostPreModDomain()
        {

            // Assigns through base.Action to bypass this class's guarding override, which would
            // only validate and never store.
            base.Action = OltRuleCmd.CaptureToHostPreModDomain;
        }

        #region Properties

        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Setting the same value is accepted and ignored; any other command throws.
                if (OltRuleCmd.CaptureToHostPreModDomain != value) throw new MessageFrameworkOperationException("Classifier value cannot be changed from CaptureToHostPreModDomain");
            }
        }
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OltRuleActionCaptureToHostPreModDomain other)
        {
            if (other == null)
                return false;
            // With no own fields, equality depends entirely on the base comparison.
            return base.Equals(other);
        }
        #endregion

        #region OltRuleAction Overrides

        public override bool Equals(OltRuleAction other)
        {
            if (null == other) return false;

            if (typeof(OltRuleActionCaptureToHostPreModDomain).IsAssignableFrom(other.GetType()))
                return Equals((OltRuleActionCaptureToHostPreModDomain)other);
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
            // Only the base portion is written; this action adds no bytes.
            base.Pack(writer);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OltRuleActionCaptureToHostPreModDomain CloneSpecific()
        {
            OltRuleActionCaptureToHostPreModDomain copy = new OltRuleActionCaptureToHostPreModDomain();

            return copy;
        }
        /// <summary>
        /// Returns the packed byte length of the classified portion of this object
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // Zero, because this action has no specific fields.
            int packedLength = 0;
            return packedLength;
        }
        /// <summary>
        /// Unpacks all fields but unparsed ones specific to this class from the provided packet
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // All remaining bytes in the stream become unparsed data, so the stream must end where
            // this action ends.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }

    internal class OltRuleActionCaptureToHostPreModDomainDescriptor : StructureDescriptor<OltRuleActionCaptureToHostPreModDomain>
    {
        #region Constructors

        public OltRuleActionCaptureToHostPreModDomainDescriptor()
            : base("OltRuleActionCaptureToHostPreModDomain", "OLT Rule Action Capture To Host Pre Mod Domain", "OLT rule action for 'CaptureToHostPreModDomain'", Categories.Classification, null)
        {
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty, since there are no fields to display.
            return new IFieldDescriptor[] {
            };
        }
    }
}
