using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Set Optical Monitoring Control</summary> 
    public sealed class SetOpticalMonitoringControlResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetOpticalMonitoringControlResponse>
    {
        private TaggedLabelBase target;
        /// <summary>
        /// Starts with an unknown target label so Target is never null.
        /// </summary>
        public SetOpticalMonitoringControlResponse()
        {
            // initialize all fields
            this.target = new TaggedLabelUnknown();
        }
        /// <summary>Target OLT EPON port</summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Set
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }
        #region IMessagePart implementation
        ushort IMessagePart.MessageID { get { return 454; } }
        #endregion

        #region IEquatable<SetOpticalMonitoringControlResponse>

        /// <summary>Test that an object is not null and that all fields are equivalent</summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True of equal, false otherwise</returns>
        public bool Equals(
            SetOpticalMonitoringControlResponse other)
        {
            if (other == null) return false;
            // Target is this message's only field, so equality rests on it alone.
            return this.Target.Equals(other.Target);
        }

        #endregion

        #region IPackable, IHasByteLength
        
        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Pack Target
            Target.Pack(writer);

        }

        /// <summary>
        /// Unpacks the object via the specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(
            BinaryReader reader)
        {
            // Unpack Target
            Target = (TaggedLabelBase)TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// Gets the packed byte length of all fields.
        /// </summary>
        public int GetByteLength()
        {
            // The size is just Target's own packed length.
            int accumulator = 0;

            // Add byte length for Target
            accumulator += Target.GetByteLength();

            return accumulator;
        }

        #endregion
        
        #region ICloneable

        /// <summary>Clones a specified instance.</summary>
        /// <returns>Returns the cloned instance, does not copy underlying buffers.</returns>
        public SetOpticalMonitoringControlResponse Clone()
        {
            var copy = new SetOpticalMonitoringControlResponse();
            copy.Target = (TaggedLabelBase)this.Target.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        /// <summary>
        /// Builds a get request for the same Target, for example to read the settings back after a
        /// set.
        /// </summary>
        public GetOpticalMonitoringControlRequest ToGetRequest()
        {
            var result = new GetOpticalMonitoringControlRequest();
            result.Target = (TaggedLabelBase)this.Target.Clone();
            return result;
        }
    }
}
