using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Defines a TekObjectContextAllQueues structure.
    /// </summary>
    public class TekObjectContextAllQueues : TekObjectContextBase, IEquatable<TekObjectContextAllQueues>
    {
        /// <summary>
        /// The three numbers are stored as 16-bit values, so each takes two bytes when encoded.
        /// </summary>
        private UInt16 portNumber;
        private UInt16 linkNumber;
        private UInt16 queueNumber;

        /// <summary>
        /// Default constructor initializing all fields to known default values.
        /// </summary>
        public TekObjectContextAllQueues()
            : base()
        {
            // The fields start at zero so that a context built without arguments packs and
            // compares predictably.
            portNumber = 0;
            linkNumber = 0;
            queueNumber = 0;
            // Setting the classifier through the overridden property runs its check, so AllQueues
            // is the only value this type accepts.
            ObjectType = TekObjectType.AllQueues;
        }

        /// <summary>
        /// Constructor taking initial values for all fields.
        /// </summary>
        /// <param name="portNumber">Port Number</param>
        /// <param name="linkNumber">Link Number</param>
        /// <param name="queueNumber">Queue Number</param>
        public TekObjectContextAllQueues(
            UInt16 portNumber,
            UInt16 linkNumber,
            UInt16 queueNumber)
            : this()
        {
            // These assignments go through the properties, so each one that differs from zero
            // raises a PropertyChanged event.
            PortNumber = portNumber;
            LinkNumber = linkNumber;
            QueueNumber = queueNumber;
        }

        /// <summary>
        /// Gets or sets the value of PortNumber.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public UInt16 PortNumber
        {
            get { return portNumber; }
            set
            {
                // Assigning the same value again returns early, so no change event is raised for a
                // no-op.
                if (value == PortNumber)
                    return;

                portNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortNumber"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Port Number value.
        /// </summary>
        public bool HasPortNumber
        {
            // Every Has flag in this class tests the same lengthCache condition. The three fields
            // are therefore present or absent together: a lengthCache of 127 makes all present,
            // and 128 makes all absent.
            get { return lengthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of LinkNumber.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public UInt16 LinkNumber
        {
            get { return linkNumber; }
            set
            {
                if (value == LinkNumber)
                    return;

                linkNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkNumber"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Link Number value.
        /// </summary>
        public bool HasLinkNumber
        {
            get { return lengthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of QueueNumber.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public UInt16 QueueNumber
        {
            get { return queueNumber; }
            set
            {
                if (value == QueueNumber)
                    return;

                queueNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueNumber"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Queue Number value.
        /// </summary>
        public bool HasQueueNumber
        {
            get { return lengthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the classifier for the structure.
        /// </summary>
        public override TekObjectType ObjectType
        {
            get { return base.ObjectType; }
            set
            {
                // Any other classifier throws. AllQueues is stored in base.ObjectType.
                if (value != TekObjectType.AllQueues)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AllQueues");
                base.ObjectType = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public bool Equals(TekObjectContextAllQueues other)
        {
            // A null argument gives false rather than an exception.
            if (other == null)
                return false;
            
            // Presence flags are compared as well as values, so two contexts with equal numbers
            // but different presence are not equal.
            return (base.Equals(other) &&
                PortNumber.Equals(other.PortNumber) &&
                HasPortNumber.Equals(other.HasPortNumber) &&
                LinkNumber.Equals(other.LinkNumber) &&
                HasLinkNumber.Equals(other.HasLinkNumber) &&
                QueueNumber.Equals(other.QueueNumber) &&
                HasQueueNumber.Equals(other.HasQueueNumber));
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public override bool Equals(TekObjectContextBase other)
        {
            // The type test admits this class and any subclass, and the cast then cannot fail.
            return (other != null && typeof(TekObjectContextAllQueues).IsAssignableFrom(other.GetType()) && this.Equals((TekObjectContextAllQueues)other));
        }

        /// <summary>
        /// Encodes all fields and sends them to the BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to which the encoded fields should be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields come first. The order here must match UnpackClassifiedFields and the
            // sizes in GetSpecificByteLength.
            base.Pack(writer);

            // Absent fields are skipped entirely, not written as zero.
            if (HasPortNumber)
                writer.Write(this.PortNumber);

            if (HasLinkNumber)
                writer.Write(this.LinkNumber);

            if (HasQueueNumber)
                writer.Write(this.QueueNumber);
        }


        /// <summary>
        /// Creates a duplicate of the current TekObjectContextAllQueues.
        /// </summary>
        /// <returns>
        /// Newly allocated object representing an identical 
        /// TekObjectContextAllQueues as the current object.
        /// </returns>
        public TekObjectContextAllQueues CloneSpecific()
        {
            // The clone is built with the default constructor, so only the three numbers are
            // copied across. Presence is recomputed from the new object's own lengthCache.
            TekObjectContextAllQueues clone = new TekObjectContextAllQueues();

            clone.PortNumber = PortNumber;
            clone.LinkNumber = LinkNumber;
            clone.QueueNumber = QueueNumber;
            return clone;
        }

        /// <summary>
        /// Gets the number of bytes needed when the structure is encoded.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // Each present field adds 2 bytes, so the total is 6 when all are present and 0 when
            // none are.
            int length = 0;
            if (HasPortNumber)
                length += 2;
            if (HasLinkNumber)
                length += 2;
            if (HasQueueNumber)
                length += 2;
            return length;
        }

        /// <summary>
        /// Called to unpack the fields specific to this class.
        /// </summary>
        /// <param name="reader">Binary reader to get input from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each field has its own try block, so the exception names the field that could not be
            // read, for example when the stream ends early.
            try
            {
                if (HasPortNumber)
                    PortNumber = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PortNumber");
            }

            try
            {
                if (HasLinkNumber)
                    LinkNumber = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LinkNumber");
            }

            try
            {
                if (HasQueueNumber)
                    QueueNumber = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("QueueNumber");
            }

            // Whatever remains in the stream after the known fields is kept as unparsedBytes. The
            // remaining length is cast to int.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a duplicate of the current object.
        /// </summary>
        /// <returns>Newly allocated object representing an identical object as the current object.</returns>
        public override object Clone()
        {
            // The untyped Clone returns the same result as CloneSpecific.
            return CloneSpecific();
        }
    }
}
