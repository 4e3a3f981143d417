/*
 * Describes the LoopbackTestResult structure to the message framework: its names, description,
 * category, and an ordered list of six field descriptors. Each nested field descriptor reads or
 * writes one UInt16 property on a LoopbackTestResult that is passed in as an untyped object,
 * checking for null and for the right type before touching it. Callers reach the fields through
 * GetFields and then call GetValue or SetValue with the same result object. The descriptors share
 * no state; each holds only constant strings.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class LoopbackTestResultDescriptor : StructureDescriptor<LoopbackTestResult>
    {
        public override string ShortName
        {
            get { return "LoopbackTestResult"; }
        }

        public override string LongName
        {
            get { return "Loopback Test Result"; }
        }

        public override string Description
        {
            get { return "Returned loopback test result"; }
        }

        public override ICategory Category
        {
            get { return Categories.Loopback; }
        }

        /// <summary>
        /// Returns null, so this structure declares no length field describing its own size.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds a new array of new descriptor instances on every call, so changing the returned
        /// array has no effect on later calls. The array order is the order in which callers
        /// enumerating the fields meet them, so reordering here changes that sequence.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new FramesSentFieldDescriptor(),
                new FramesReceivedFieldDescriptor(),
                new FramesCorruptedFieldDescriptor(),
                new MinDelayFieldDescriptor(),
                new MaxDelayFieldDescriptor(),
                new AverageDelayFieldDescriptor()
            };
        }


        /// <summary>
        /// Bound to LoopbackTestResult.FramesSent. The UInt16 type argument limits values to 0
        /// through 65535, so a count of 70000 cannot be represented.
        /// </summary>
        private class FramesSentFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "FramesSent"; }
            }

            public override string LongName
            {
                get { return "Frames Sent"; }
            }

            public override string Description
            {
                get { return "Number of frames sent"; }
            }

            /// <summary>
            /// Accepts a LoopbackTestResult or any subclass of it, because IsAssignableFrom is
            /// tested against the runtime type. A null parent fails first with
            /// ArgumentNullException, and any other type, such as a string, fails with
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).FramesSent;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes into the passed object itself. Assigning through the cast compiles only when
            /// LoopbackTestResult is a reference type, so the caller's instance changes rather than
            /// a copy. The null and type checks run before the write, so a bad parent leaves
            /// nothing modified.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).FramesSent = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Same pattern as FramesSentFieldDescriptor, bound to FramesReceived. Its description
        /// counts frames received intact, which is kept apart from the corrupted count below.
        /// </summary>
        private class FramesReceivedFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "FramesReceived"; }
            }

            public override string LongName
            {
                get { return "Frames Received"; }
            }

            public override string Description
            {
                get { return "Number of frames received OK"; }
            }

            /// <summary>
            /// Returns FramesReceived as stored. No comparison with FramesSent is made here, so
            /// each count passes through independently.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).FramesReceived;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).FramesReceived = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Bound to FramesCorrupted. Both accessors repeat the null-then-type checks, so passing
        /// any object that is not a LoopbackTestResult throws ArgumentException.
        /// </summary>
        private class FramesCorruptedFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "FramesCorrupted"; }
            }

            public override string LongName
            {
                get { return "Frames Corrupted"; }
            }

            public override string Description
            {
                get { return "Number of frames received corrupted"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).FramesCorrupted;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).FramesCorrupted = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Bound to MinDelay. The description gives the unit as microseconds, so with UInt16 the
        /// largest storable delay is 65535 us, about 65.5 ms.
        /// </summary>
        private class MinDelayFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MinDelay"; }
            }

            public override string LongName
            {
                get { return "Min Delay"; }
            }

            public override string Description
            {
                get { return "Minimum frame delay (in us)"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).MinDelay;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).MinDelay = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Bound to MaxDelay, also in microseconds. Values are copied exactly as given, with no
        /// comparison against MinDelay.
        /// </summary>
        private class MaxDelayFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MaxDelay"; }
            }

            public override string LongName
            {
                get { return "Max Delay"; }
            }

            public override string Description
            {
                get { return "Maximum frame delay (in us)"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).MaxDelay;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).MaxDelay = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Bound to AverageDelay, also a UInt16 in microseconds. An average therefore has to be a
        /// whole number; for example, 12.7 us cannot be held.
        /// </summary>
        private class AverageDelayFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "AverageDelay"; }
            }

            public override string LongName
            {
                get { return "Average Delay"; }
            }

            public override string Description
            {
                get { return "Average frame delay (in us)"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    return ((LoopbackTestResult)parent).AverageDelay;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Like the other setters, this one changes the given instance and returns nothing, so
            /// the caller sees the new value through its own reference.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(LoopbackTestResult).IsAssignableFrom(parent.GetType()))
                {
                    ((LoopbackTestResult)parent).AverageDelay = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
