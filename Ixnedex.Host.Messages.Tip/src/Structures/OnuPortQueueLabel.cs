/*
 * Identifies one queue on an ONU port by pairing a PortLabel with a 16-bit queue index, and writes
 * that pair to and reads it from a binary stream. The port label is packed first through its own
 * Pack and Unpack, and the index follows as two bytes, so GetByteLength is the port label's length
 * plus 2. OnuPortQueueLabelDescriptor exposes the two members to the message framework through
 * nested descriptors that get and set them on an untyped parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuPortQueueLabel : PackableBase, ICustomType, IEquatable<OnuPortQueueLabel>
    {
        #region Fields

		private PortLabel port;
		private ushort queueIndex;


        #endregion

        #region Constructors

        public OnuPortQueueLabel()
        {
			// Both constructors start from a fresh PortLabel, and the Port setter refuses null.
			// This keeps Port non-null for Pack, Unpack, Equals and GetByteLength, which all call
			// it without a check.
			this.port = new PortLabel();
			this.queueIndex = 0;
        }

		public OnuPortQueueLabel(PortLabel port, ushort queueIndex)
            : this()
        {
			this.Port = port;
			this.QueueIndex = queueIndex;
        }

        #endregion

        #region Properties

		public PortLabel Port
		{
			get { return this.port; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
            }
		}
		public ushort QueueIndex
		{
			get { return this.queueIndex; }
			set
			{
				this.queueIndex = value;
			}
		}

        #endregion


        #region PackableBase Implementation

        public bool Equals(OnuPortQueueLabel other)
        {
            if(object.ReferenceEquals(other,null))
            {
                return false;
            }

            // Compares the port first and returns false at the first mismatch. The queue index is
            // checked only when the ports are equal.
            if (!this.Port.Equals(other.Port))
			{
				return false;
			}
			if (!this.QueueIndex.Equals(other.QueueIndex))
			{
				return false;
			}
			return true;
        }

        public override void Pack(BinaryWriter writer)
        {

			this.Port.Pack(writer);
			// BinaryWriter writes the ushort in little-endian order, so queue index 5 follows the
			// port bytes as 05 00.
			writer.Write(this.QueueIndex);
        }

        public OnuPortQueueLabel Clone()
        {
            OnuPortQueueLabel clone = new OnuPortQueueLabel();

			// The clone receives the object PortLabel.Clone returns, not this instance's own Port
			// reference.
			clone.Port = this.Port.Clone();
			clone.QueueIndex = this.QueueIndex;
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;

			length += this.Port.GetByteLength();
			// Two bytes for the ushort queue index written by Pack.
			length += 2;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
			// Reads into the existing PortLabel in place, in the same order Pack writes, then
			// reads the index as a little-endian ushort.
			this.Port.Unpack(reader);
			this.QueueIndex = reader.ReadUInt16();
        }

        #endregion

        #region ICloneable

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    internal sealed class OnuPortQueueLabelDescriptor : StructureDescriptor<OnuPortQueueLabel>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPortQueueLabel"; }
        }

        public override string LongName
        {
            get { return "ONU Port Queue Label"; }
        }

        public override string Description
        {
            get { return "Identifies an ONU queue on a port"; }
        }

        #endregion

        #region IHasAttributes Members


        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        #endregion

        #region ICustomTypeDescriptor Members

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }
        #endregion

        #region StructureDescriptorBase Implementation

        /// <summary>
        /// Fields are listed in the order Pack writes them: port label, then queue index.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

			fields.Add(new PortFieldDescriptor());
			fields.Add(new QueueIndexFieldDescriptor());

            return fields.AsReadOnly();
        }

        #endregion

        #region Private Field Descriptor Classes

		private sealed class PortFieldDescriptor : FieldDescriptor<PortLabel>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "Port"; }
			}

			public override string LongName
			{
				get { return "Port"; }
			}

			public override string Description
			{
				get { return "ONU port label"; }
			}

			#endregion

			#region FieldDescriptorBase<PortLabel> Implementation

			public override PortLabel GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortQueueLabel)parent).Port;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// Assigning through the Port property means a null value is still rejected by its
				// setter, even though this method checks only the parent.
				if (parent != null && typeof(OnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortQueueLabel)parent).Port = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		private sealed class QueueIndexFieldDescriptor : FieldDescriptor<ushort>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "QueueIndex"; }
			}

			public override string LongName
			{
				get { return "Queue Index"; }
			}

			public override string Description
			{
				get { return "Queue index relative to the port"; }
			}

			#endregion

			#region FieldDescriptorBase<ushort> Implementation

			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortQueueLabel)parent).QueueIndex;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortQueueLabel)parent).QueueIndex = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

        #endregion
    }

}
