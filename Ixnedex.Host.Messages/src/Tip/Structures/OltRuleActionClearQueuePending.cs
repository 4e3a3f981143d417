using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Base Class Members  Queue
    /// <summary>
    /// A descendant of OltRuleAction whose structure is appropriate when the 'Action' field is 'ClearQueuePending'.
    /// </summary>
    [ImplementsTypeClassifierAttribute(typeof(OltRuleCmd))]
    public class OltRuleActionClearQueuePending : OltRuleAction, IEquatable<OltRuleActionClearQueuePending>
    {
        /// <summary>
        /// A nested structure rather than a value, so it must be cloned and unpacked in place.
        /// </summary>
        private OltQueueLabel queue;
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionClearQueuePending()
        {
            // The constructor creates a queue label up front, so Queue is never null and Pack,
            // Equals and Unpack can use it without checks.
            queue = new OltQueueLabel();
            // The classifier is set on the base field, because this type's Action setter accepts
            // only ClearQueuePending.
            base.Action = OltRuleCmd.ClearQueuePending;
            
        }
        
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionClearQueuePending(
            OltQueueLabel queue )
            : this()
        {
            // Replaces the default label with the caller's instance by reference; later changes to
            // that instance show through here.
            Queue = queue;
        }
        
        /// <summary>
        /// Destination queue
        /// </summary>
        public OltQueueLabel Queue
        {
            get { return queue; }
            set
            {
                // The equality check runs before the null check, so setting null while Queue is
                // non-null reaches the throw, and Queue stays non-null.
                if (value == Queue)
                    return;
                else if (value == null)
                    throw new ArgumentNullException();
                // Stores the reference as given, with no copy.
                queue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
            }
        }
        
        /// <summary>
        /// This classifier specifies the format of the subclass of OltRuleAction that appears in this field.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Any other command value throws, keeping the class layout and Action consistent.
                const OltRuleCmd valueOfThis = OltRuleCmd.ClearQueuePending;
                if (value != valueOfThis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + valueOfThis);
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OltRuleActionClearQueuePending instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public bool Equals(OltRuleActionClearQueuePending other)
        {
            if (other == null)
                return false;
            
            // Queue equality relies on OltQueueLabel.Equals; it is never null because the setter
            // rejects null.
            return
                base.Equals(other) &&
                Queue.Equals(other.Queue);
        }
        
        // Base Class Methods
        
        /// <summary>
        /// Determines whether the received object is recognized to be equal to the current object.
        /// </summary>
        /// <param name="other">The object to which the current object is compared.</param>
        /// <returns>true if this instance is the same type as obj and has identical field values</returns>
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
                return false;
            
            // Only this type or a subclass can compare equal.
            return typeof(OltRuleActionClearQueuePending).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionClearQueuePending)other);
        }
        
        /// <summary>
        /// Marshal the contents of the object and place them in mediumwise order in a binary stream, performing
        /// byte stuffing where necessary.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the PackFields method of each of the base classes.
        /// </remarks>
        /// <param name="writer">The BinaryWriter that defines the stream where the message is to be placed</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields are written first, then the queue label packs itself.
            base.Pack(writer);
            
            // Packing Specific Fields
            Queue.Pack(writer);
        }
        
        // CloneSpecific
        
        /// <summary>
        /// Create a deep copy of the current object.
        /// </summary>
        public OltRuleActionClearQueuePending CloneSpecific()
        {
            // The queue label is cloned rather than shared, so changing the copy's queue does not
            // touch the original.
            var clone = new OltRuleActionClearQueuePending();
            clone.Queue = Queue.Clone();
            
            return clone;
        }
        
        // GetSpecificByteLength
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Counts 4 bytes for the queue label; this must match what OltQueueLabel.Pack writes,
            // or the length and the stream will disagree.
            length += 4;
            
            return length;
        }
        
        // UnpackClassifiedFields
        
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Unpacks into the existing label instance, so it is filled in place rather than
            // replaced, and no PropertyChanged for Queue is raised.
            try
            {
                Queue.Unpack(reader);
            }
            catch (MessageUnpackException unpackException)
            {
                // Prefixes the nested failure path with "Queue", so the error shows where inside
                // the label the read failed.
                throw new MessageUnpackException("Queue", unpackException.FailurePath);
            }
            
            // Reading remaining data of parsed byte stream 
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    // Structure Descriptor
    
    internal class OltRuleActionClearQueuePendingDescriptor : StructureDescriptor<OltRuleActionClearQueuePending>
    {
        /// <summary>
        /// Display metadata for ClearQueuePending under Classification.
        /// </summary>
        public OltRuleActionClearQueuePendingDescriptor() :
            base( "OltRuleActionClearQueuePending",
                "OLT Rule Action Clear Queue Pending",
                "OLT rule action for 'ClearQueuePending'",
                Categories.Classification, null)
        {
                    
        }
        
        /// <summary>
        /// Queue is the only field; its own descriptor handles the nested fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleActionClearQueuePending_QueueFieldDescriptor()
            };
        }
    }
    
    // Field Descriptors

    internal class OltRuleActionClearQueuePending_QueueFieldDescriptor : FieldDescriptor<OltQueueLabel, OltRuleActionClearQueuePending>
    {
        public OltRuleActionClearQueuePending_QueueFieldDescriptor() :
            base( "Queue",
                "Queue",
                "Destination queue" )
        {
            
        }
        
        public override OltQueueLabel GetValue(OltRuleActionClearQueuePending parent)
        {
            return parent.Queue;
        }
        
        public override void SetValue(OltRuleActionClearQueuePending parent, OltQueueLabel value)
        {
            // Passing null throws ArgumentNullException from the Queue setter.
            parent.Queue = value;
        }
    }
}
