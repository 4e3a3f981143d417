/*
 * Describes message 308 to the message framework; its description says it clears all multicast
 * groups from a port. Request and response both carry only the target port. Each of the four field
 * lists therefore returns the same single port descriptor, and that port is also the ID field. No
 * converters to other messages are offered for it.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class TelbezoClearMulticastGroupsDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(TelbezoClearMulticastGroupsRequest); } }
        public override Type ResponseType { get { return typeof(TelbezoClearMulticastGroupsResponse); } }

        public override UInt16 MessageID { get { return 308; } }
        public override String ShortName { get { return "TelbezoClearMulticastGroups"; } }
        public override String LongName { get { return "TELBEZO Clear Multicast Groups"; } }
        public override String Description { get { return "Clear all multicast groups from a port"; } }
        
        public override ICategory Category { get { return Categories.Telbezo; } }

        /// <summary>
        /// Returns empty arrays rather than null, so callers can enumerate converters without a
        /// null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{};} }
        public override IEnumerable<IMessageConverter> ResponseConverters{ get { return new IMessageConverter[]{};} }

        /// <summary>
        /// Each list call builds a new descriptor instance; none is cached or shared between calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Unlike the port descriptor for messages 306 and 307, this one accepts only the two
        /// message 308 types. Any other object, including a multicast stripping message, raises
        /// ArgumentException.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override String ShortName { get { return "TargetPort"; } }
            public override String LongName { get { return "Target Port"; } }
            public override String Description { get { return "Target ONU port"; } }

            public override TelbezoOnuPortLabel GetValue(Object parent)
            {
                // Null is refused first, so the casts below never see it.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if ((parent != null) && typeof(TelbezoClearMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) { return ((TelbezoClearMulticastGroupsRequest) parent).TargetPort; }
                if ((parent != null) && typeof(TelbezoClearMulticastGroupsResponse).IsAssignableFrom(parent.GetType())) { return ((TelbezoClearMulticastGroupsResponse) parent).TargetPort; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the TargetPort property. On both types that setter throws
            /// ArgumentNullException for null and otherwise stores the reference without copying
            /// it.
            /// </summary>
            public override void SetValue(Object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if ((parent != null) && typeof(TelbezoClearMulticastGroupsRequest).IsAssignableFrom(parent.GetType())) { ((TelbezoClearMulticastGroupsRequest) parent).TargetPort = value; return; }
                if ((parent != null) && typeof(TelbezoClearMulticastGroupsResponse).IsAssignableFrom(parent.GetType())) { ((TelbezoClearMulticastGroupsResponse) parent).TargetPort = value; return; }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
