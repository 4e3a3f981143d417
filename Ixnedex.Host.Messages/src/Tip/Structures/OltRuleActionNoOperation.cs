/*
 * Implements the rule action whose code is NoOperation, which has no decoded fields of its own.
 * The constructor fixes Action, and any body bytes after the header are kept as they are in
 * unparsedBytes. Equality reduces to a type check plus the action code, and Clone returns a newly
 * constructed instance.
 */
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class describing OLT rule action of type NoOperation.
    /// </summary>
    /// <remarks>
    /// 
    /// No u/s Action.
    /// 
    /// </remarks>
    public class OltRuleActionNoOperation : OltRuleAction,
                                System.IEquatable<OltRuleActionNoOperation>
    {
        public OltRuleActionNoOperation()
            : base()
        {

            base.Action = OltRuleCmd.NoOperation;
        }
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Assigning NoOperation again is accepted and ignored, which lets StaticUnpack set
                // Action on the new instance; any other code throws.
                if (value != OltRuleCmd.NoOperation)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NoOperation");
                }
            }
        }
        public bool Equals(OltRuleActionNoOperation other)
        {
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            return true;
        }
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
                return false;
            // Accepts other only if it is an OltRuleActionNoOperation or a subclass of it, and
            // then defers to the typed overload.
            if (!typeof(OltRuleActionNoOperation).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((OltRuleActionNoOperation)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public OltRuleActionNoOperation CloneSpecific()
        {
            OltRuleActionNoOperation clone = new OltRuleActionNoOperation();
            return clone;
        }
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            return result;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            // Reads every byte between the stream's current position and its reported length, with
            // the count cast to int. During unpacking, that stream is the ConstrainedStream built
            // from the length byte, and an empty body yields an empty collection.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
            
            
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
