using System;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Action value asking the device to renegotiate its link; it has no fields beyond the base.
    /// </summary>
    public class TelbezoActionValueAutoRenegotiate
        : TelbezoActionValueBase, IEquatable<TelbezoActionValueAutoRenegotiate>
    {

		
        /// <summary>
        /// Class constructor
        /// </summary>
        public TelbezoActionValueAutoRenegotiate()
            : base()
        {
            base.Leaf = VarLeafAction.AutoRenegotiate;
        }

		
		/// <summary>
        /// Classifier value. Must always be AutoRenegotiate.
        /// </summary>
        public override VarLeafAction Leaf 
        { 
            get { return base.Leaf; }
            // Rejects any other action leaf and never alters the stored one.
            set 
            {
                if (value != VarLeafAction.AutoRenegotiate)
                {
                    throw new MessageFrameworkOperationException(
                            "Classifier value cannot be changed from AutoRenegotiate"
                        );
                }
            }
        }

        /// <summary>
        /// Determines if specified TelbezoActionValueAutoRenegotiate is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoActionValueAutoRenegotiate to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public bool Equals(TelbezoActionValueAutoRenegotiate other)
        {
            if (other == null) { return false; }

            return (base.Equals(other));
        }
        

        /// <summary>
        /// Determines if specified TelbezoActionValueAutoRenegotiate is equivalent to this one.
        /// </summary>
        /// <param name="other">TelbezoActionValueAutoRenegotiate to compare with this one.</param>
        /// <returns>True if specified object is equal; otherwise, false.</returns>
        public override bool Equals(TelbezoActionValueBase other)
        {
            return (other != null
                && typeof(TelbezoActionValueAutoRenegotiate).IsAssignableFrom(other.GetType())
                && Equals((TelbezoActionValueAutoRenegotiate)other)
                );
        }

        /// <summary>
        /// Only the base fields are written; this action adds no bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public TelbezoActionValueAutoRenegotiate CloneSpecific()
        {
            TelbezoActionValueAutoRenegotiate answer = new TelbezoActionValueAutoRenegotiate();
            return answer;
        }
        
        /// <summary>
        /// Zero, since the action has no payload of its own.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int answer = 0;

            return answer;
        }
        /// <summary>
        /// Any bytes present are kept as unparsed rather than treated as an error.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            this.unparsedBytes = new ReadOnlyCollection<byte> (reader.ReadBytes(
                    (int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }

        
    }
}
