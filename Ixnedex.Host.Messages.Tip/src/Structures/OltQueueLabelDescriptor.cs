/*
 * Describes OltQueueLabel to the message framework. It supplies names, a description, the Misc
 * category, no length-field information, and two field descriptors for the PathEndpoint and
 * QueueIndex properties. Each field descriptor receives the label as a plain Object and reads or
 * writes one property on it. It throws ArgumentNullException for null and ArgumentException for
 * any object that is neither an OltQueueLabel nor derived from it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltQueueLabelDescriptor : StructureDescriptor<OltQueueLabel>
    {
        public override String ShortName { get { return "OltQueueLabel"; } }
        public override String LongName { get { return "OLT Queue Label"; } }
        public override String Description { get { return "Identifies an OLT queue"; } }

        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new two-element array on each call. The order, endpoint then index, matches the
        /// order in which OltQueueLabel.Pack writes the values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                   {
                        new PathEndpointFieldDescriptor(), 
                        new QueueIndexFieldDescriptor(), 
                   };
        }
        /// <summary>
        /// Exposes the 16-bit PathEndpoint, so any value from 0 to 65535 passes through unchanged.
        /// </summary>
        private class PathEndpointFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "PathEndpoint"; } }
            public override String LongName { get { return "Path Endpoint"; } }
            public override String Description { get { return "User-defined destination endpoint ID"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The runtime-type test makes a wrong structure, such as
                // OltOpticalMonitoringParams, fail with ArgumentException rather than with an
                // InvalidCastException from the cast.
                if (parent != null && typeof(OltQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltQueueLabel)parent).PathEndpoint;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Changes the label in place. Because Equals compares this value, setting it also
            /// changes which labels this one is equal to.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((OltQueueLabel)parent).PathEndpoint = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The index is relative to the endpoint, so labels (1, 3) and (2, 3) share an index but
        /// compare unequal.
        /// </summary>
        private class QueueIndexFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "QueueIndex"; } }
            public override String LongName { get { return "Queue Index"; } }
            public override String Description { get { return "Queue index relative to the destination endpoint"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltQueueLabel)parent).QueueIndex;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes QueueIndex on the passed label; a null or wrong-typed parent throws before
            /// anything is written.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(OltQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((OltQueueLabel)parent).QueueIndex = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
