/*
 * Exposes OltInfo.NumNniPorts as an optional byte field with a default of 1. The parent keeps the
 * count and a separate presence flag, and each is read and written through its own pair of
 * methods.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltInfo_NumNniPortsFieldDescriptor

    internal class OltInfo_NumNniPortsFieldDescriptor
        : FieldDescriptor<byte, OltInfo>
    {
        #region Constructors

        public OltInfo_NumNniPortsFieldDescriptor()
            : base("NumNniPorts", "Num Nni Ports", "Number of NNI ports on the OLT")
        {
        }

        #endregion

        /// <summary>
        /// Marks the field as optional, so its presence is tracked through HasNumNniPorts rather
        /// than inferred from the count.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }

        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports 1 as the default value, which goes together with HasDefaultValue returning true.
        /// </summary>
        public override byte DefaultValue
        {
            get
            {
                return 1;
            }
        }

        #region Methods

        public override byte GetValue(OltInfo parent)
        {
            return parent.NumNniPorts;
        }

        public override void SetValue(OltInfo parent, byte value)
        {
            parent.NumNniPorts = value;
        }

        public override bool GetHasValue(OltInfo parent)
        {
            return parent.HasNumNniPorts;
        }

        /// <summary>
        /// Writes presence through HasNumNniPorts, separately from the count that SetValue writes
        /// through NumNniPorts.
        /// </summary>
        public override void SetHasValue(OltInfo parent, bool hasValue)
        {
            parent.HasNumNniPorts = hasValue;
        }


        #endregion
    }

    #endregion
}
