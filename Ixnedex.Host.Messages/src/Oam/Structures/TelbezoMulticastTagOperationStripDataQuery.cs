/*
 * Represents the StripDataQuery variant of the multicast tag operation, which carries no fields
 * beyond its base. The constructor sets the TagMode classifier, and the override keeps it from
 * changing. Pack, unpacking and the byte length add nothing of their own, so the packed form is
 * whatever the base writes. Equality reduces to the base comparison, and cloning to a fresh
 * instance.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public partial class TelbezoMulticastTagOperationStripDataQuery : TelbezoMulticastTagOperationBase, IEquatable<TelbezoMulticastTagOperationStripDataQuery>
    {
        public TelbezoMulticastTagOperationStripDataQuery()
        {
            base.TagMode = TelbezoMulticastTagMode.StripDataQuery;                              //Classifier
        }

        public override TelbezoMulticastTagMode TagMode
        {
            get
            {
                return base.TagMode;
            }
            set
            {
                // Assigning StripDataQuery is a silent no-op; any other mode throws
                // MessageFrameworkOperationException.
                if (value != TelbezoMulticastTagMode.StripDataQuery)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StripDataQuery");
            }
        }

        public bool Equals(TelbezoMulticastTagOperationStripDataQuery other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        public override bool Equals(TelbezoMulticastTagOperationBase other)
        {
            // The type check admits this class and its subclasses only, so a different variant
            // compares unequal even when the base parts match.
            return other != null
                && typeof(TelbezoMulticastTagOperationStripDataQuery).IsAssignableFrom(other.GetType())
                && Equals((TelbezoMulticastTagOperationStripDataQuery)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public TelbezoMulticastTagOperationStripDataQuery CloneSpecific()
        {
            // No field of this class needs copying; the constructor already sets the classifier.
            TelbezoMulticastTagOperationStripDataQuery clone = new TelbezoMulticastTagOperationStripDataQuery();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// Reads no bytes, matching the zero returned by GetSpecificByteLength.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
