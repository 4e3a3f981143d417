/*
 * Holds a priority-to-queue map for a port: a one-byte input priority type and a list of up to 48
 * OnuPriAndQueue entries, and converts it to and from a binary stream. The wire form carries an
 * explicit one-byte entry count after the priority type. Pack derives that count from the list
 * through MapCount, and Unpack uses it to rebuild the list from scratch.
 * OnuPortPriMappingDescriptor exposes the priority type, the count and the list to the message
 * framework, and offers the count only for reading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuPortPriMapping : PackableBase, ICustomType, IEquatable<OnuPortPriMapping>
    {
        #region Fields

		private OnuPriType inputPri;
		private BoundedList<OnuPriAndQueue> map;


        #endregion

        #region Constructors

        public OnuPortPriMapping()
        {
			this.inputPri = OnuPriType.Cos;
			// The list starts empty with a maximum of 48 entries, and the minimum is passed as -1.
			// The Map setter later requires any replacement list to carry the same two bounds.
			this.map = new BoundedList<OnuPriAndQueue>(-1, 48);
        }

		public OnuPortPriMapping(OnuPriType inputPri, IEnumerable<OnuPriAndQueue> map)
            : this()
        {
			this.InputPri = inputPri;
			this.Map.AddRange(map);
        }

        #endregion

        #region Properties

		public OnuPriType InputPri
		{
			get { return this.inputPri; }
			set
			{
				this.inputPri = value;
			}
		}
		public byte MapCount
		{
			// Derived from the list on every read rather than stored, so it always equals the byte
			// cast of Map.Count. The cast keeps the low eight bits of Count, which covers the
			// 48-entry maximum.
			get { return (byte)this.Map.Count; }
		}
		public BoundedList<OnuPriAndQueue> Map
		{
			get { return this.map; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if ((value.MinimumEntries != this.map.MinimumEntries) ||
                    (value.MaximumEntries != this.map.MaximumEntries))
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.map = value;
            }
		}

        #endregion


        #region PackableBase Implementation

        public bool Equals(OnuPortPriMapping other)
        {
            if(object.ReferenceEquals(other,null))
            {
                return false;
            }

            return this.InputPri.Equals(other.InputPri)
			&& this.Map.EntriesEqual(other.Map);
        }

        public override void Pack(BinaryWriter writer)
        {

			writer.Write((byte)this.InputPri);
			// The count byte sits between the priority byte and the entries. For a map of three
			// entries the stream holds the priority byte, then 3, then the three packed entries.
			writer.Write(this.MapCount);
			for (int i = 0; i < this.Map.Count; i++)
			{
				this.Map[i].Pack(writer);
			}
        }

        public OnuPortPriMapping Clone()
        {
            OnuPortPriMapping clone = new OnuPortPriMapping();

			clone.InputPri = this.InputPri;
			// The Map setter compares this list's bounds with the new table's -1 and 48, so the
			// copy is accepted only when BoundedList.Clone keeps them.
			clone.Map = this.Map.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;

            // One byte each for the priority type and the count. An empty map packs to 2 bytes,
            // and a map with n entries to 2 plus their summed lengths.
            length += 1;
			length += 1;
			for (int i = 0; i < this.Map.Count; i++)
			{
				length += this.Map[i].GetByteLength();
			}

            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
			this.InputPri = (OnuPriType)reader.ReadByte();
			// The count is read before any entry so the loop knows how many entries follow. Being
			// one byte, it can ask for up to 255.
			byte mapCount = reader.ReadByte();
			// Clearing first makes Unpack replace the previous contents instead of appending to
			// them, so one instance can be reused for several reads.
			this.Map.Clear();
			// Each pass creates a new entry, reads it from the stream and adds it, stopping once
			// Count reaches the count byte. A count of 0 reads no entries.
			while (this.Map.Count < mapCount)
			{
				OnuPriAndQueue c = new OnuPriAndQueue();
				c.Unpack(reader);
				this.Map.Add(c);
			}
        }

        #endregion

        #region ICloneable

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    internal sealed class OnuPortPriMappingDescriptor : StructureDescriptor<OnuPortPriMapping>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPortPriMapping"; }
        }

        public override string LongName
        {
            get { return "ONU Port Pri Mapping"; }
        }

        public override string Description
        {
            get { return "Priority mapping info"; }
        }

        #endregion

        #region IHasAttributes Members


        public override ICategory Category
        {
            get { return Categories.PortManagement; }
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
        /// Fields are listed in the order Pack writes them: priority type, count, then the map
        /// entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

			fields.Add(new InputPriFieldDescriptor());
			fields.Add(new MapCountFieldDescriptor());
			fields.Add(new MapFieldDescriptor());

            return fields.AsReadOnly();
        }

        #endregion

        #region Private Field Descriptor Classes

		private sealed class InputPriFieldDescriptor : FieldDescriptor<OnuPriType>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "InputPri"; }
			}

			public override string LongName
			{
				get { return "Input Pri"; }
			}

			public override string Description
			{
				get { return "Input priority type"; }
			}

			#endregion

			#region FieldDescriptorBase<OnuPriType> Implementation

			public override OnuPriType GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortPriMapping).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortPriMapping)parent).InputPri;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OnuPriType value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortPriMapping).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortPriMapping)parent).InputPri = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		private sealed class MapCountFieldDescriptor : FieldDescriptor<byte>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "MapCount"; }
			}

			public override string LongName
			{
				get { return "Map Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Map"; }
			}

			#endregion

			#region FieldDescriptorBase<byte> Implementation

			/// <summary>
			/// MapCount is computed from the list, so this descriptor reports it as not settable
			/// and defines no SetValue. The count changes only by changing Map.
			/// </summary>
			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortPriMapping).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortPriMapping)parent).MapCount;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		private sealed class MapFieldDescriptor : FieldDescriptor<BoundedList<OnuPriAndQueue>>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "Map"; }
			}

			public override string LongName
			{
				get { return "Map"; }
			}

			public override string Description
			{
				get { return "Map of priority values to queue numbers"; }
			}

			#endregion

			#region FieldDescriptorBase<BoundedList> Implementation

			public override IListFieldInfo GetListInfo()
			{
				// Reports no minimum and a maximum of 48 entries, matching the upper bound the
				// constructor gives Map.
				return new ListFieldInfo<OnuPriAndQueue>(null, 48, new MapFieldDescriptor(), null);
			}

			public override BoundedList<OnuPriAndQueue> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortPriMapping).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortPriMapping)parent).Map;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<OnuPriAndQueue> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortPriMapping).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortPriMapping)parent).Map = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

        #endregion
    }

}
