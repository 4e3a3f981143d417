/*
 * Holds a per-port CoS table: a one-byte input priority type followed by a fixed list of eight
 * OnuMinMaxPri entries, and writes it to and reads it from a binary stream.
 * OnuPortCosTableDescriptor exposes the same two members to the message framework through nested
 * field descriptors that get and set them on an untyped parent object. The wire form carries no
 * entry count. Pack, GetByteLength and Unpack all walk whatever entries the Cos list currently
 * holds, so a reader must start from a table whose list already holds the expected entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuPortCosTable : PackableBase, ICustomType, IEquatable<OnuPortCosTable>
    {
        #region Fields

		private OnuPriType inputPri;
		/// <summary>
		/// The default constructor bounds this list to exactly eight entries. The Cos setter keeps
		/// those bounds by refusing any list whose minimum or maximum differs.
		/// </summary>
		private BoundedList<OnuMinMaxPri> cos;


        #endregion

        #region Constructors

        public OnuPortCosTable()
        {
			this.inputPri = OnuPriType.Cos;
			this.cos = new BoundedList<OnuMinMaxPri>(8, 8);
        }

		/// <summary>
		/// Chains to the default constructor first, so the bounded list exists before AddRange
		/// appends the given entries to it.
		/// </summary>
		public OnuPortCosTable(OnuPriType inputPri, IEnumerable<OnuMinMaxPri> cos)
            : this()
        {
			this.InputPri = inputPri;
			this.Cos.AddRange(cos);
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
		public BoundedList<OnuMinMaxPri> Cos
		{
			get { return this.cos; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only the bounds are compared, not the contents, so a replacement list is
                // accepted whenever it was built with the same minimum and maximum.
                if ((value.MinimumEntries != this.cos.MinimumEntries) ||
                    (value.MaximumEntries != this.cos.MaximumEntries))
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.cos = value;
            }
		}

        #endregion


        #region PackableBase Implementation

        public bool Equals(OnuPortCosTable other)
        {
            if(object.ReferenceEquals(other,null))
            {
                return false;
            }

            return this.InputPri.Equals(other.InputPri)
			&& this.Cos.EntriesEqual(other.Cos);
        }

        public override void Pack(BinaryWriter writer)
        {

			writer.Write((byte)this.InputPri);
			// No count precedes the entries. With eight entries the output is the priority byte
			// followed by the eight packed entries in list order.
			for (int i = 0; i < this.Cos.Count; i++)
			{
				this.Cos[i].Pack(writer);
			}
        }

        public OnuPortCosTable Clone()
        {
            OnuPortCosTable clone = new OnuPortCosTable();

			clone.InputPri = this.InputPri;
			// The setter checks that this list's bounds match the fresh table's eight-entry list,
			// so the clone is accepted only when BoundedList.Clone keeps them.
			clone.Cos = this.Cos.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;

            // One byte for the input priority type, matching the single byte Pack writes. For
            // eight entries the total is 1 plus the sum of their eight lengths.
            length += 1;
			for (int i = 0; i < this.Cos.Count; i++)
			{
				length += this.Cos[i].GetByteLength();
			}

            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
			this.InputPri = (OnuPriType)reader.ReadByte();
			// Reads into the entries already in the list rather than creating new ones, so the
			// number of entries read equals the current Cos.Count. An empty list reads only the
			// priority byte.
			for (int i = 0; i < this.Cos.Count; i++)
			{
				this.Cos[i].Unpack(reader);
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

    internal sealed class OnuPortCosTableDescriptor : StructureDescriptor<OnuPortCosTable>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPortCosTable"; }
        }

        public override string LongName
        {
            get { return "ONU Port Cos Table"; }
        }

        public override string Description
        {
            get { return "CoS translation table"; }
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
        /// Fields are listed in the order Pack writes them: the priority type, then the entry list.
        /// The returned list is read-only.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

			fields.Add(new InputPriFieldDescriptor());
			fields.Add(new CosFieldDescriptor());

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

				// The type test sends a parent of any other type to the ArgumentException below
				// instead of letting it fail in the cast.
				if (parent != null && typeof(OnuPortCosTable).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortCosTable)parent).InputPri;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OnuPriType value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortCosTable).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortCosTable)parent).InputPri = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		private sealed class CosFieldDescriptor : FieldDescriptor<BoundedList<OnuMinMaxPri>>
		{
			#region IDescriptor Members

			public override string ShortName
			{
				get { return "Cos"; }
			}

			public override string LongName
			{
				get { return "Cos"; }
			}

			public override string Description
			{
				get { return "Priority bounds for CoS values"; }
			}

			#endregion

			#region FieldDescriptorBase<BoundedList> Implementation

			public override IListFieldInfo GetListInfo()
			{
				// Reports both the minimum and maximum entry count as eight, the same bounds the
				// table's constructor gives its list.
				return new ListFieldInfo<OnuMinMaxPri>(8, 8, null, null);
			}

			public override BoundedList<OnuMinMaxPri> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortCosTable).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuPortCosTable)parent).Cos;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<OnuMinMaxPri> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent != null && typeof(OnuPortCosTable).IsAssignableFrom(parent.GetType()))
				{
					 ((OnuPortCosTable)parent).Cos = value;
					 return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

        #endregion
    }

}
