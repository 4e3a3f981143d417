/*
 * Holds a response payload made of a tagged target label and a set of OLT optical monitoring
 * parameters, and converts it to and from binary. Pack writes Target and then Param, and Unpack
 * reads them back in the same order. Unpack builds a new target through
 * TaggedLabelBase.StaticUnpack but fills the existing Param object in place. Both properties raise
 * PropertyChanged when replaced and refuse null.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;

    public class GetOpticalMonitoringConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOpticalMonitoringConfigurationResponseBase>
    {
        private TaggedLabelBase target;
        private OltOpticalMonitoringParams param;

        /// <summary>
        /// Both fields start non-null, as a TaggedLabelUnknown and a fresh parameter set, so Pack,
        /// Equals and GetByteLength can dereference them straight after construction.
        /// </summary>
        public GetOpticalMonitoringConfigurationResponseBase()
        {
            target = new TaggedLabelUnknown();
            param = new OltOpticalMonitoringParams();
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the setters, so a null
        /// argument throws ArgumentNullException and a value that differs from the defaults raises
        /// PropertyChanged.
        /// </summary>
        public GetOpticalMonitoringConfigurationResponseBase(TaggedLabelBase target, OltOpticalMonitoringParams param) : this()
        {
            Target = target;
            Param = param;
        }

        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Assigning the current value returns here, before the null check, and raises no
                // notification.
                if (value == Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        public OltOpticalMonitoringParams Param
        {
            get { return param; }
            set
            {
                if (value == Param)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        /// <summary>
        /// Returns false for null; otherwise compares Target and Param by their own Equals rather
        /// than by reference.
        /// </summary>
        public bool Equals(GetOpticalMonitoringConfigurationResponseBase other)
        {
            return other != null
                && Target.Equals(other.Target)
                && Param.Equals(other.Param)
                ;
        }

        /// <summary>
        /// <para>Serializes the container and all its fields.</para>
        /// <para>This includes all special fields, bit fields and constants.</para>
        /// <para>Any derived classes will automatically also serialize themselves first.</para>
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// <para>Deserializes the container and all its fields.</para>
        /// <para>This includes all special fields, bit fields and constants.</para>
        /// <para>Any derived classes will automatically also deserialize themselves first.</para>
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // A nested MessageUnpackException is rethrown as a new one carrying the name "Target"
            // together with the inner FailurePath, so the error names the route to the failing
            // field; other exception types pass through unchanged.
            try { Target = TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
            try { Param.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            length += ((IHasByteLength)Target).GetByteLength();
            // The target's length depends on its concrete type, so it is asked for, and the
            // constant 26 is added to it; a target reporting 6 bytes gives 32.
            length += 26;
            return length;
        }
    }
}
