/*
 * Exposes the TargetPort field of the Telbezo clear-multicast-VLANs request and response to the
 * generic field framework, under the name "TargetPort". The accessors read and write the property
 * directly, so the property's own rules apply to each value. A null value throws
 * ArgumentNullException, and an equal value raises no PropertyChanged.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, TelbezoClearMulticastVlansRequest, TelbezoClearMulticastVlansResponse>
    {
        /// <summary>
        /// The base arguments are the field name, the display name and the description.
        /// </summary>
        public TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        {
        }

        #region Request Methods

        public override TelbezoOnuPortLabelBase GetValue(TelbezoClearMulticastVlansRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(TelbezoClearMulticastVlansRequest parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        #endregion
        #region Response Methods

        public override TelbezoOnuPortLabelBase GetValue(TelbezoClearMulticastVlansResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(TelbezoClearMulticastVlansResponse parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        #endregion
    }
}
